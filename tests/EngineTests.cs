// The scene player's rules the jobs rest on: fields filled, Start after every Awake, coroutine timing and stopping.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.UI;
using Xunit;

public class EngineProbeA : MonoBehaviour
{
    public static List<string> log = new List<string>();
    public GameObject go;
    public Image image;
    public Transform target;
    public string label;
    public GameObject[] items;
    [HideInInspector] public Text hidden;
    [SerializeField] AudioSource sound;
    public EngineProbeB b;
    public float resumedAt = -1;
    public AudioSource Sound { get { return sound; } }

    void Awake() { log.Add("A.Awake"); }
    void Start() { log.Add("A.Start:" + Time.frameCount); }

    public IEnumerator Wait(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        resumedAt = Time.time;
    }

    public int ticks;
    public IEnumerator Tick()
    {
        while (true) { ticks++; yield return null; }
    }
}

public class EngineProbeB : MonoBehaviour
{
    public EngineProbeA a;
    void Awake() { EngineProbeA.log.Add("B.Awake"); }
    void Start() { EngineProbeA.log.Add("B.Start:" + Time.frameCount); }
}

public class EngineTests
{
    static (EngineProbeA, EngineProbeB) LoadProbes()
    {
        ScenePlayer.Reset();
        EngineProbeA.log.Clear();
        ScenePlayer.Register("EngineProbe", -1, new[] { typeof(EngineProbeA), typeof(EngineProbeB) });
        ScenePlayer.Load("EngineProbe");
        return (ScenePlayer.Get<EngineProbeA>(), ScenePlayer.Get<EngineProbeB>());
    }

    [Fact]
    public void FieldsAreFilledAsASceneWould()
    {
        var (a, b) = LoadProbes();
        Assert.NotNull(a.go);
        Assert.NotNull(a.image);
        Assert.NotNull(a.target);
        Assert.Equal("", a.label);
        Assert.Equal(32, a.items.Length);
        Assert.NotNull(a.items[31]);
        Assert.NotNull(a.hidden);
        Assert.NotNull(a.Sound);
        Assert.Same(b, a.b);
        Assert.Same(a, b.a);
    }

    [Fact]
    public void StartRunsBeforeTheFirstFrameAfterEveryAwake()
    {
        var (a, b) = LoadProbes();
        Assert.Equal(new[] { "A.Awake", "B.Awake" }, EngineProbeA.log);
        ScenePlayer.Frame();
        Assert.Equal(new[] { "A.Awake", "B.Awake", "A.Start:0", "B.Start:0" }, EngineProbeA.log);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void WaitForSecondsResumesAfterThatMuchScaledTime()
    {
        var (a, _) = LoadProbes();
        ScenePlayer.Frame();
        a.StartCoroutine(a.Wait(1f));
        ScenePlayer.RunFor(0.9f);
        Assert.Equal(-1, a.resumedAt);
        Assert.True(ScenePlayer.RunUntil(() => a.resumedAt >= 0, 10));
        Assert.InRange(a.resumedAt, 1.01f, 1.03f);

        Time.timeScale = 0.5f;
        a.resumedAt = -1;
        float start = Time.time;
        a.StartCoroutine(a.Wait(1f));
        ScenePlayer.RunFor(1.9f);
        Assert.Equal(-1, a.resumedAt);
        Assert.True(ScenePlayer.RunUntil(() => a.resumedAt >= 0, 10));
        Assert.InRange(a.resumedAt - start, 0.999f, 1.011f);
    }

    [Fact]
    public void StopCoroutineByNameStopsOnlyThoseStartedByName()
    {
        var (a, _) = LoadProbes();
        a.StartCoroutine("Tick");
        ScenePlayer.Frames(3);
        a.StopCoroutine("Tick");
        int stopped = a.ticks;
        ScenePlayer.Frames(3);
        Assert.Equal(stopped, a.ticks);

        a.StartCoroutine(a.Tick());
        a.StopCoroutine("Tick");
        ScenePlayer.Frames(3);
        Assert.Equal(stopped + 4, a.ticks);
    }

    [Fact]
    public void DeactivatingStopsCoroutinesAndDestroyIsDeferred()
    {
        var (a, b) = LoadProbes();
        a.StartCoroutine(a.Tick());
        a.gameObject.SetActive(false);
        a.gameObject.SetActive(true);
        ScenePlayer.Frames(2);
        Assert.Equal(1, a.ticks);

        Object.Destroy(b.gameObject);
        Assert.True(b != null);
        ScenePlayer.Frame();
        Assert.True(b == null);
        Assert.Null(ScenePlayer.Get<EngineProbeB>());
    }

    [Fact]
    public void TransformKeepsWorldAndLocalConsistent()
    {
        ScenePlayer.Reset();
        var parent = new GameObject("p").transform;
        var child = new GameObject("c").transform;
        parent.position = new Vector3(1, 2, 3);
        parent.Rotate(0, 90, 0);
        child.SetParent(parent, false);
        child.localPosition = new Vector3(0, 0, 1);
        Assert.True((child.position - new Vector3(2, 2, 3)).magnitude < 1e-4f);
        child.Translate(0, 0, 1);
        Assert.True((child.position - new Vector3(3, 2, 3)).magnitude < 1e-4f);
        child.SetParent(null);
        Assert.True((child.position - new Vector3(3, 2, 3)).magnitude < 1e-4f);
        Assert.Equal(0, parent.childCount);
    }
}

public class EngineSceneTests
{
    [Fact]
    public void InstantiateCopiesAndLoadSceneAsyncCompletesOnTheNextFrame()
    {
        ScenePlayer.Reset();
        EngineProbeA.log.Clear();
        ScenePlayer.Register("EngineProbe", -1, new[] { typeof(EngineProbeA) });
        ScenePlayer.Register("EngineEmpty", -1, new System.Type[0]);
        ScenePlayer.Load("EngineProbe");
        var a = ScenePlayer.Get<EngineProbeA>();
        a.label = "x";
        var copy = Object.Instantiate(a);
        Assert.Equal("EngineProbeA(Clone)", copy.name);
        Assert.Equal("x", copy.label);
        Assert.Same(a.image, copy.image);
        Assert.Equal(new[] { "A.Awake", "B.Awake", "A.Awake" }, EngineProbeA.log);

        var op = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("EngineEmpty");
        Assert.False(op.isDone);
        ScenePlayer.Frame();
        Assert.True(op.isDone);
        Assert.Equal("EngineEmpty", ScenePlayer.ActiveSceneName);
        Assert.True(a == null && copy == null);
    }
}

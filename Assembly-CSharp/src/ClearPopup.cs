/*
 * Runs the stage-clear popup: enabling the component flags the clear on the player and settings,
 * zeroes two panels' scales and starts three coroutines that grow them and fade in an image.
 * MoveMain and MoveStage5 are called from outside to fade a second image over the screen before
 * asking GameManager for another scene. Corutin_Optimization.YieldInstructionCache, brought in by
 * the using static directive, supplies the shared WaitForSeconds objects every coroutine here
 * waits on.
 */
using static Corutin_Optimization;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ClearPopup : MonoBehaviour
{
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat zoom;
    public RectTransform rectTransform;
    public RectTransform rectTransform2;
    public GameManager gameManager;
    public AudioSource claearSound;
    public AudioSource backGoundSound;
    public Image image;
    public Image image2;
    public Setting setting;
    public Item item;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat zoom2 = 1.35f;

    /// <summary>
    /// After 0.75 s, grows rectTransform by 2.8 per second until zoom reaches 1.4; from 0 that
    /// takes about half a second. zoom is not reset here, so its start value comes from the field.
    /// </summary>
    IEnumerator FadeIn()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.75f);
        while (zoom < 1.4) 
        {
            zoom += (2.8f * Time.deltaTime);
            rectTransform.localScale = new Vector3(zoom, zoom, zoom);
            yield return null;
        }
    }

    /// <summary>
    /// Starts after 1.5 s, so the second panel stays at the zero scale set in OnEnable until then,
    /// then jumps to zoom2 (1.35 by default) and grows at 2.5 per second to 1.64, about 0.12 s.
    /// </summary>
    IEnumerator FadeInLigit()
    {
        yield return YieldInstructionCache.WaitForSeconds(1.5f);
        while (zoom2 < 1.64)
        {
            zoom2 += (2.5f * Time.deltaTime);
            rectTransform2.localScale = new Vector3(zoom2, zoom2, zoom2);
            yield return null;
        }
    }

    /// <summary>
    /// Raises image alpha by 0.01 fifteen times, 0.04 s apart: +0.15 over roughly 0.6 s.
    /// </summary>
    IEnumerator FadeIn2()
    {
        Color startColor = image.color;
        for (int i=0; i<15; i++)
        {
            startColor.a += 0.01f;
            image.color = startColor;
            yield return YieldInstructionCache.WaitForSeconds(0.04f);
        }
    }

    IEnumerator MoveMainCoroutine()
    {
        // Takes image's RGB with alpha reset to 0 and applies it to image2, which is shown first;
        // 35 steps of 0.03 every 0.02 s reach alpha 1.05 in about 0.7 s before the scene change.
        Color startColor = image.color;
        startColor.a = 0f;
        image2.gameObject.SetActive(true);

        for (int i = 0; i < 35; i++)
        {
            startColor.a += 0.03f;
            image2.color = startColor;
            yield return YieldInstructionCache.WaitForSeconds(0.02f);
        }
        item.Stage_End_Update();
        gameManager.MoveLoadingMainScene();
    }

    IEnumerator MoveStage5Coroutine()
    {
        // Slower variant: 80 steps of 0.015 reach alpha 1.2 over about 1.6 s, then MoveStage1Scene
        // is called.
        Color startColor = image.color;
        startColor.a = 0f;
        image2.gameObject.SetActive(true);

        for (int i = 0; i < 80; i++)
        {
            startColor.a += 0.015f;
            image2.color = startColor;
            yield return YieldInstructionCache.WaitForSeconds(0.02f);
        }
        gameManager.MoveStage1Scene();
    }

    public void MoveMain()
    {
        StartCoroutine(MoveMainCoroutine());
    }

    public void MoveStage5()
    {
        StartCoroutine(MoveStage5Coroutine());
    }

    void OnEnable()
    {
        item.player.stageClearCheck = true;
        rectTransform.localScale = new Vector3(0, 0, 0);
        rectTransform2.localScale = new Vector3(0, 0, 0);
        StartCoroutine("FadeIn");
        StartCoroutine("FadeIn2");
        StartCoroutine("FadeInLigit");
        if (setting.SfxSetting() == 0)
        {
            claearSound.Play();
        }
        backGoundSound.Stop();
        setting.clearCheck = true;
    }
}

public class Corutin_Optimization : MonoBehaviour
{
    internal static class YieldInstructionCache
    {
        private class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
        {
            bool System.Collections.Generic.IEqualityComparer<float>.Equals(float x, float y)
            {
                return x == y;
            }

            int System.Collections.Generic.IEqualityComparer<float>.GetHashCode(float obj)
            {
                return obj.GetHashCode();
            }
        }

        public static readonly WaitForEndOfFrame WaitForEndOfFrame = new WaitForEndOfFrame();
        public static readonly WaitForFixedUpdate WaitForFixedUpdate = new WaitForFixedUpdate();
        private static readonly System.Collections.Generic.Dictionary<float, WaitForSeconds> _timeInterval = new System.Collections.Generic.Dictionary<float, WaitForSeconds>(new FloatComparer());

        /// <summary>
        /// Returns one cached WaitForSeconds per distinct float, creating it on first request;
        /// exact float equality means 0.1f and a computed 0.1000001f get separate entries.
        /// </summary>
        public static WaitForSeconds WaitForSeconds(float seconds)
        {
            WaitForSeconds wfs;
            if (!_timeInterval.TryGetValue(seconds, out wfs))
                _timeInterval.Add(seconds, wfs = new WaitForSeconds(seconds));

            return wfs;
        }
    }
}

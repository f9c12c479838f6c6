/*
 * Runs an intro cutscene and movement tutorial with coroutine steps. Letterbox bars slide in and
 * out, cam1 turns, a black image fades, and each step shows the chat panel and advances typeEffect
 * by one line. Start initializes the Backend SDK if needed, starts the tap-sound and delayed-chat
 * steps, reads the player's nickname, and for nations other than "ko" fills the notice board from
 * localized menu entries. Two ObscuredBool flags coordinate the steps: check ends the head
 * "revival" loop, and joy_check paces the animated joystick hint that runs until arrow becomes
 * active. Scene2Co8 is reachable through the public StartScene2Co8.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using BackEnd;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityStandardAssets.ImageEffects;

public class Scene2 : MonoBehaviour
{
    /// <summary>
    /// Holds the top bar's slide speed in Scene2Co4 (1600) and Scene2Co5 (3200); it is reassigned
    /// on every iteration.
    /// </summary>
    ObscuredFloat a;
    public AudioSource tapSound;
    public Animator animator;
    public GameObject chat;
    public Camera cam1;
    public Animator animator2;
    public TypeEffect typeEffect;
    public GameObject chr_main_2;
    /// <summary>
    /// Letterbox bars: Scene2Co4 slides them in and Scene2Co5 slides them out. Only topDark's y
    /// ends either loop.
    /// </summary>
    public RectTransform topDark;
    public RectTransform bottomDark;
    public VignetteAndChromaticAberration vigntte;
    public Image fadeImage;
    public Player player;
    public Player player2;
    public PlayerControler playerControler;
    public PlayerControler playerControler2;
    public CharacterController characterController;
    public GameObject ui;
    public GameObject ui2;
    public Camera cam2;
    public GameManager gameManager;
    public GameObject arrow;
    public Image fadeImage2;
    public Image joyStick_Background;
    public RectTransform joyStick_Controller;
    public Text nickname;
    public AudioSource backgroud_music;
    public Text notice_board_content;

    /// <summary>
    /// Set by Scene2Co6; stops the 3-second "revival" loop at the end of Scene2Co.
    /// </summary>
    ObscuredBool check = false;
    /// <summary>
    /// True while the joystick knob is held at its right end. It stops the knob from sliding and
    /// makes ChageArrowColor2 start only once per cycle.
    /// </summary>
    ObscuredBool joy_check = false;

    /// <summary>
    /// Plays two double taps, then fires "revival" on animator before each 3 s wait. The first
    /// trigger therefore comes right after the last tap, unlike loops that wait first.
    /// </summary>
    IEnumerator Scene2Co()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2f);
        tapSound.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.3f);
        tapSound.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1f);
        tapSound.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.3f);
        tapSound.Play();

        while (!check)
        {
            animator.SetTrigger("revival");
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3f);
        }
    }

    IEnumerator Scene2Co2()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(8f);
        chat.SetActive(true);
    }

    IEnumerator Scene2Co3()
    {
        // Compares the quaternion x component, not an angle. If cam1 is already past 0.0934, the
        // body never runs and the chat opens in the same frame.
        while (cam1.transform.rotation.x < 0.0934034)
        {
            chr_main_2.transform.Rotate(-30f * Time.deltaTime, 0, 0);
            cam1.transform.Rotate(40f * Time.deltaTime, 0, 0);
            yield return null;
        }
        chat.SetActive(true);
        typeEffect.NextText();
        animator2.SetTrigger("Laying");
    }

    IEnumerator Scene2Co4()
    {
        // The top bar moves down 1600 units per second and the bottom bar up 1200. At 60 fps that
        // is about 26.7 and 20 units per frame, and the loop ends once the top bar is at or below
        // -650.
        while (topDark.anchoredPosition.y > -650)
        {
            a = 1600;
            topDark.anchoredPosition = new Vector2(topDark.anchoredPosition.x, topDark.anchoredPosition.y - a * Time.deltaTime);
            bottomDark.anchoredPosition = new Vector2(bottomDark.anchoredPosition.x, bottomDark.anchoredPosition.y + 1200 * Time.deltaTime);
            yield return null;
        }

        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1f);
        chat.SetActive(true);
        typeEffect.NextText();
    }

    /// <summary>
    /// Starts the music dip, then drives the vignette intensity from -20 upward by 30 per second
    /// while the bars slide out at double the slide-in speed. Once topDark reaches 746 it disables
    /// the vignette and hides both bars.
    /// </summary>
    IEnumerator Scene2Co5()
    {
        StartCoroutine(Scene2Co5_3());
        vigntte.intensity = -20;
        while (topDark.anchoredPosition.y < 746)
        {
            a = 3200;
            topDark.anchoredPosition = new Vector2(topDark.anchoredPosition.x, topDark.anchoredPosition.y + a * Time.deltaTime);
            bottomDark.anchoredPosition = new Vector2(bottomDark.anchoredPosition.x, bottomDark.anchoredPosition.y - 2400 * Time.deltaTime);
            vigntte.intensity += 30 * Time.deltaTime;
            chr_main_2.transform.Rotate(25f * Time.deltaTime, 0, 0);
            yield return null;
        }
        vigntte.enabled = false;
        topDark.gameObject.SetActive(false);
        bottomDark.gameObject.SetActive(false);
    }

    IEnumerator Scene2Co5_2()
    {
        while (cam1.transform.rotation.x > -0.07401965)
        {
            chr_main_2.transform.Rotate(30f * Time.deltaTime, 0, 0);
            cam1.transform.Rotate(-70f * Time.deltaTime, 0, 0);
            yield return null;
        }
    }

    /// <summary>
    /// Drops the music 0.6 → 0.2 over about 0.4 s, holds for 2 s, then climbs back to 0.7, about
    /// 2.7 s in all.
    /// </summary>
    IEnumerator Scene2Co5_3()
    {
        backgroud_music.volume = 0.6f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.5f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.4f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.3f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.2f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2f);
        backgroud_music.volume = 0.4f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.5f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.6f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        backgroud_music.volume = 0.7f;
    }

    IEnumerator Scene2Co6()
    {
        // Waits one frame before setting check, so Scene2Co's loop stops at its next check, after
        // its current 3 s wait.
        yield return null;
        check = true;
        animator.SetTrigger("Head");
    }

    IEnumerator Scene2Co7()
    {
        // Turns cam1 until the y component of its rotation quaternion reaches -0.2335. That
        // component must start below this value, or the turn is skipped.
        while (cam1.transform.rotation.y < -0.2334948)
        {
            cam1.transform.Rotate(10 * Time.deltaTime, 70 * Time.deltaTime, 10 * Time.deltaTime);
            yield return null;
        }
        animator2.SetTrigger("LayingEnd");
        animator.SetTrigger("HeadEnd");
        fadeImage.gameObject.SetActive(true);
        Color startColor = fadeImage.color;
        startColor.a = 0;
        fadeImage.color = startColor;
        // Fades to black at 0.7 per second per frame, about 1.43 s. The player setup and camera
        // swap happen while the screen is covered.
        while (startColor.a < 1)
        {
            startColor.a += 0.7f * Time.deltaTime;
            fadeImage.color = startColor;
            yield return null;
        }
        characterController.center = new Vector3(0, 1.28f, 0);
        player.enabled = true;
        player2.enabled = true;
        playerControler.enabled = true;
        playerControler2.enabled = true;
        player.direction = 2;
        player2.direction = 2;
        animator2.applyRootMotion = false;
        cam2.gameObject.SetActive(true);
        cam1.gameObject.SetActive(false);
        StartCoroutine(Scene2Co7_2());
        // The fade-in stops at alpha 0.2 and the image is then hidden, so the last step is a jump
        // rather than a smooth fade. Scene2Co9 later resumes from that stored 0.2.
        while (startColor.a > 0.2)
        {
            startColor.a -= 0.7f * Time.deltaTime;
            fadeImage.color = startColor;
            yield return null;
        }
        fadeImage.gameObject.SetActive(false);
        chat.SetActive(true);
        ui.SetActive(true);
        ui2.SetActive(true);
        typeEffect.NextText();
        // Endless head "revival" loop every 4 s; nothing in this class stops it short of stopping
        // the coroutines or deactivating the object.
        while (true)
        {
            animator.SetTrigger("revival");
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(4f);
        }

    }

    /// <summary>
    /// Joystick hint that runs until arrow is active. The background alpha bounces between about
    /// 0.23 and 0.6 at 0.4 per second, and the knob slides right at 160 units per second. Each
    /// frame it also copies player.h scaled by 0.91 into player2.h.
    /// </summary>
    IEnumerator Scene2Co7_2()
    {
        float a = 1;
        float c = 1;
        Color startColor = joyStick_Background.color;
        // Color is a struct, so this keeps the starting color, which is restored after the loop
        // while startColor is changed.
        Color EndColor = joyStick_Background.color;
        joyStick_Controller.gameObject.SetActive(true);
        while (!arrow.activeSelf)
        {
            if (startColor.a > 0.6)
            {
                a = -1;
            }
            else if (startColor.a < 0.23)
            {
                a = 1;
            }
            startColor.a += a * 0.4f * Time.deltaTime;
            joyStick_Background.color = startColor;
            if (!joy_check)
            {
                // y is forced to 0 on every frame of the slide. From x = 0, reaching 100 takes
                // about 0.625 s.
                joyStick_Controller.anchoredPosition = new Vector2(joyStick_Controller.anchoredPosition.x + c * 160 * Time.deltaTime, 0);
            }
            // The joy_check test makes the reset coroutine start once per cycle. A full cycle is
            // about 0.625 s of sliding plus 0.8 s of pauses, roughly 1.4 s.
            if (joyStick_Controller.anchoredPosition.x > 100)
            {
                if (!joy_check)
                {
                    StartCoroutine(ChageArrowColor2());
                }
                joy_check = true;
            }
            player2.h = player.h * 0.91f;
            yield return null;
        }
        joyStick_Controller.gameObject.SetActive(false);
        joyStick_Background.color = EndColor;
    }

    /// <summary>
    /// Holds the knob at the right end for 0.4 s, snaps it back to the centre, then after another
    /// 0.4 s clears joy_check so the slide repeats.
    /// </summary>
    IEnumerator ChageArrowColor2()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.4f);
        joyStick_Controller.anchoredPosition = new Vector2(0, 0);
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.4f);
        joy_check = false;
    }

    public void StartScene2Co8()
    {
        StartCoroutine(Scene2Co8());
    }

    IEnumerator Scene2Co8()
    {
        yield return null;
        arrow.SetActive(false);
        chat.SetActive(true);
        fadeImage2.gameObject.SetActive(true);
        typeEffect.NextText();
    }

    /// <summary>
    /// Fades up from the image's current alpha, not from 0, and loads the main scene through
    /// gameManager once the alpha reaches 1.
    /// </summary>
    IEnumerator Scene2Co9()
    {
        yield return null;
        fadeImage.gameObject.SetActive(true);
        Color startColor = fadeImage.color;
        while (startColor.a < 1)
        {
            startColor.a += 0.7f * Time.deltaTime;
            fadeImage.color = startColor;
            yield return null;
        }
        gameManager.MoveLoadingMainScene();
    }


    // Start is called before the first frame update
    void Start()
    {
        // The SDK is initialized only once; when it is already initialized the callback is called
        // directly, so both paths reach backendCallback.
        if (!Backend.IsInitialized)
        {
            Backend.Initialize(backendCallback);
        }
        else
        {
            backendCallback();
        }

        StartCoroutine(Scene2Co());
        StartCoroutine(Scene2Co2());

        animator2.SetTrigger("Laying");

        // The nickname is taken from row.nickname only when the call succeeds; otherwise the Text
        // keeps its current value, which CheckHangul then styles.
        BackEnd.BackendReturnObject bro = Backend.BMember.GetUserInfo();
        if (bro.IsSuccess())
        {
            nickname.text = bro.GetReturnValuetoJSON()["row"]["nickname"].ToString();
        }

        CheckHangul();

        // Every nation except "ko" gets menu entries 9, 10 and 11 joined by blank lines; for "ko"
        // the notice board keeps its current text.
        if (gameManager.nation != "ko")
        {
            var sb = new StringBuilder();
            sb.Append(GameManager.gameManager.menu[9][GameManager.gameManager.nation].ToString());
            sb.Append("\n\n");
            sb.Append(GameManager.gameManager.menu[10][GameManager.gameManager.nation].ToString());
            sb.Append("\n\n");
            sb.Append(GameManager.gameManager.menu[11][GameManager.gameManager.nation].ToString());
            notice_board_content.text = sb.ToString();
        }
    }

    public void backendCallback()
    {
        if (Backend.IsInitialized)
        {

        }
        else
        {

        }
    }

    /// <summary>
    /// Bold when IsContainHangul finds a match, normal otherwise, so calling it again after the
    /// nickname changes restyles it.
    /// </summary>
    public void CheckHangul()
    {
        if (IsContainHangul(nickname.text))
        {
            nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            nickname.fontStyle = FontStyle.Normal;
        }
    }

    /// <summary>
    /// Returns true at the first character in the Unicode OtherLetter category. That category
    /// covers Hangul syllables and also letters of scripts such as Han ideographs and kana, and an
    /// empty string returns false.
    /// </summary>
    public bool IsContainHangul(string s)
    {
        char[] arr = s.ToCharArray();

        foreach (char c in arr)
        {
            if (char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.OtherLetter)
            {
                return true;
            }
        }

        return false;
    }


    public void StopMove()
    {
        player.h = 0;
        player2.h = 0;
    }

}

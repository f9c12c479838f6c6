/*
 * Plays a scripted story sequence as a chain of coroutines: each step swaps which camera is
 * active, shows or hides the HUD objects (hp bar, bag, joystick) and story characters, and covers
 * the cuts with a full-screen black fade. Several steps run an idle loop that keeps firing a
 * "revival" animator trigger until an ObscuredBool flag set by a later step ends it, so the flags
 * must be set in story order. Start launches only Scene1co. Scene1_4co, Scene3_2co and Scene6 are
 * started from inside other steps, and the remaining steps are not started anywhere in this class.
 * Background music is ducked and restored in fixed 0.1-unit volume steps around sound effects.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class Scene1_Ending : MonoBehaviour
{
    /// <summary>
    /// Set at the start of Scene3co; while false, Scene1co keeps re-triggering "revival" on
    /// animator.
    /// </summary>
    public ObscuredBool check;
    public ObscuredBool check2;
    /// <summary>
    /// Set by Scene1_3co while the screen is black; ends the idle loop in Scene1_4co, which was
    /// started by Scene1_2co.
    /// </summary>
    public ObscuredBool check3;
    /// <summary>
    /// Set by Scene4; ends the camera and princess sway loop in Scene3_2co, which reads it every
    /// frame.
    /// </summary>
    public ObscuredBool check4;

    /// <summary>
    /// animator is re-triggered by Scene1co and Scene6, animator2 receives "Push" in Scene3co,
    /// animator3 is driven by Scene1_4co, and animator4 by Scene6.
    /// </summary>
    public Animator animator;
    public Animator animator2;
    public Animator animator3;
    public Animator animator4;

    public ParticleSystem first_boom;

    public ParticleSystem village_boom;

    public GameObject black_knight;

    /// <summary>
    /// cam0 is the gameplay view that Scene1_3co and Scene4 restore; Scene3co walks through cam1,
    /// cam2 and cam3 in that order, keeping one of them active at a time.
    /// </summary>
    public Camera cam0;
    public Camera cam1;
    public Camera cam2;
    public Camera cam3;

    public Camera cam_village;

    public GameObject skeleton_king;

    public AudioSource background_music;
    public AudioSource push_sfx;

    public AudioSource grab_sfx;

    public AudioSource boom_sfx;

    public AudioClip ending_music_2;

    public AudioClip first_audioclip;

    public GameObject hpbar;

    public GameObject bag;
    public GameObject joystick;

    /// <summary>
    /// Full-screen overlay whose alpha the fades drive; each fade activates it first and
    /// deactivates it once the alpha drops to 0.01 or below, so the leftover tint is never shown.
    /// </summary>
    public Image fade;

    public GameObject village_chr;

    public GameObject first_chr;
    public GameObject second_chr;

    public GameObject princess_head;

    public GameObject prinecess_hand;

    public GameObject princess_head2;

    public GameObject prinecess_hand2;

    public PlayerControler playerControler;

    public PlayerControler playerControler2;

    public Quest_Stage quest_Stage;

    public GameObject princess;
    public GameObject princess2;

    public Image skeletone_king_image;

    public Sprite pricess_Sprite;

    public Player npc_player;

    public GameObject black_knight_in_ske;
    public GameObject skeletone_king_in_ske;

    public GameObject princess_in_ske;

    public UI ui;

    /// <summary>
    /// Moved to y = 233 in Scene4 together with floor_text, whose Text component is refilled there.
    /// </summary>
    public RectTransform floor_background;

    public RectTransform floor_text;

    public ObscuredBool check5;

    public GameObject clearbox;

    /// <summary>
    /// Idle loop: every 3 seconds it fires "revival" on animator until check becomes true.
    /// </summary>
    IEnumerator Scene1co()
    {
        while (!check)
        {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3f);
            // The flag is checked again after the wait, so no trigger fires if Scene3co set check
            // during those 3 seconds.
            if (!check)
            {
                animator.SetTrigger("revival");
            }
        }
    }

    /// <summary>
    /// Fades to black, switches from cam0 to the village camera and village character while the
    /// screen is covered, then fades back. Alpha grows by 3 × Time.deltaTime per step, and each
    /// step waits 0.02 s; at 60 fps that is about 0.05 per step, or roughly 20 steps to reach 1.
    /// </summary>
    IEnumerator Scene1_2co()
    {
        fade.gameObject.SetActive(true);
        fade.color = new Color(0, 0, 0, 0);
        Color startColor = fade.color;
        fade.color = startColor;
        while (startColor.a < 1)
        {
            startColor.a += 3f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        // Started here so that animator3 keeps looping during the village scene until Scene1_3co
        // sets check3.
        StartCoroutine(Scene1_4co());
        hpbar.SetActive(false);
        bag.SetActive(false);
        joystick.SetActive(false);
        cam0.gameObject.SetActive(false);
        cam_village.gameObject.SetActive(true);
        village_chr.SetActive(true);

        while (startColor.a > 0.01)
        {
            startColor.a -= 3f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        fade.gameObject.SetActive(false);
        // English adds a 0.8 s pause before the explosion; every other nation waits a single
        // frame.
        if (GameManager.gameManager.nation == "en")
        {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.8f);
        }
        else
        {
            yield return null;
        }
        // Music steps down 0.6 → 0.3 over 0.4 s, drops to 0.2 as the boom plays, and after 1 s
        // climbs back to 0.7.
        background_music.volume = 0.6f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.5f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.4f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.3f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        boom_sfx.Play();
        background_music.volume = 0.2f;

        // The particle burst and the swap from first_chr to second_chr happen in the same frame,
        // so the change is hidden by the explosion.
        village_boom.Play();
        first_chr.SetActive(false);
        second_chr.SetActive(true);
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1f);
        background_music.volume = 0.3f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.4f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.5f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.6f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.7f;
    }

    /// <summary>
    /// Reverses Scene1_2co behind a fade: restores cam0 and the HUD, hides the village character
    /// and sets check3.
    /// </summary>
    IEnumerator Scene1_3co()
    {
        fade.gameObject.SetActive(true);
        fade.color = new Color(0, 0, 0, 0);
        Color startColor = fade.color;
        fade.color = startColor;
        while (startColor.a < 1)
        {
            startColor.a += 3f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        cam_village.gameObject.SetActive(false);
        cam0.gameObject.SetActive(true);
        check3 = true;
        hpbar.SetActive(true);
        bag.SetActive(true);
        joystick.SetActive(true);
        village_chr.SetActive(false);
        while (startColor.a > 0.01)
        {
            startColor.a -= 3f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        fade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same pattern as Scene1co, but for animator3, gated by check3. The trailing one-frame yield
    /// only ends the coroutine.
    /// </summary>
    IEnumerator Scene1_4co()
    {
        while (!check3)
        {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3f);
            if (!check3)
            {
                animator3.SetTrigger("revival");
            }
        }
        yield return null;
    }


    /// <summary>
    /// Plays the first explosion; 0.1 s later it plays the boom sound at half volume and shows the
    /// black knight.
    /// </summary>
    IEnumerator Scene2co()
    {

        first_boom.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        boom_sfx.volume = 0.5f;
        boom_sfx.Play();
        black_knight.SetActive(true);
    }

    /// <summary>
    /// Cutscene: it freezes the player facing 90° yaw, switches to cam1 and plays the push, then
    /// fades out for the grab sound. Under the fade it moves to cam2 and the sway loop, and then
    /// cuts to cam3, where the princess replaces the skeleton king and the chat begins.
    /// </summary>
    IEnumerator Scene3co()
    {
        // Ends Scene1co's revival loop before the cutscene takes over.
        check = true;
        playerControler.enabled = false;
        playerControler.transform.rotation = Quaternion.Euler(0, 90, 0);
        cam0.gameObject.SetActive(false);
        cam1.gameObject.SetActive(true);
        skeleton_king.SetActive(false);
        hpbar.SetActive(false);
        bag.SetActive(false);
        joystick.SetActive(false);
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.6f);
        animator2.SetTrigger("Push");
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.5f);
        push_sfx.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.2f);
        fade.gameObject.SetActive(true);
        fade.color = new Color(0, 0, 0, 0);
        Color startColor = fade.color;
        fade.color = startColor;
        while (startColor.a < 1)
        {
            startColor.a += 3f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.5f);
        grab_sfx.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.2f);
        cam1.gameObject.SetActive(false);
        cam2.gameObject.SetActive(true);
        // The sway starts before the fade-in, so cam2 is already moving when it becomes visible.
        StartCoroutine(Scene3_2co());
        while (startColor.a > 0.01)
        {
            // Slower fade-in (0.7 per second × deltaTime), taking about 1.4 s instead of the usual
            // ~0.33 s at 3 per second.
            startColor.a -= 0.7f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        // Control comes back while cam2 is still showing; the next fade-out runs at 7 per second,
        // about 0.14 s.
        playerControler.enabled = true;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1f);
        while (startColor.a < 1)
        {
            startColor.a += 0.7f * 10 * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        cam2.gameObject.SetActive(false);
        cam3.gameObject.SetActive(true);
        princess.SetActive(false);
        princess2.SetActive(true);
        // The portrait image now shows the princess sprite before the chat that Chat_Start2 opens.
        skeletone_king_image.sprite = pricess_Sprite;
        quest_Stage.Chat_Start2();
        while (startColor.a > 0.01)
        {
            startColor.a -= 1f * Time.deltaTime;
            fade.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        fade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each frame it rocks cam2's pitch and the princess heads and hands in step until check4 is
    /// set.
    /// </summary>
    IEnumerator Scene3_2co()
    {
        float a = 1;
        while (!check4)
        {
            // These values are the x component of the rotation quaternion, not degrees. The
            // direction flips when x leaves the band of about -0.55 to -0.54, so the motion swings
            // back and forth around that band.
            if (cam2.transform.rotation.x < -0.55f)
            {
                a = 1;
            }
            if (cam2.transform.rotation.x > -0.54f)
            {
                a = -1;
            }
            cam2.transform.Rotate(1f * a * Time.deltaTime, 0, 0);

            // The head and hand objects share the sign a with the camera, so they reverse together
            // with it.
            princess_head.transform.Rotate(0, 0, 1.5f * a * Time.deltaTime);

            prinecess_hand.transform.Rotate(3f * a * Time.deltaTime, 0, 0);

            princess_head2.transform.Rotate(0, 0, 1.5f * a * Time.deltaTime);

            prinecess_hand2.transform.Rotate(3f * a * Time.deltaTime, 0, 0);
            yield return null;
        }
    }

    /// <summary>
    /// Ends the sway and returns to cam0 with the HUD, swaps the knight and king objects and
    /// enables the second controller. It also places the floor banner with localized menu entry
    /// 161, and hides skeleton_king 3.4 s later.
    /// </summary>
    IEnumerator Scene4()
    {
        check4 = true;
        princess2.SetActive(false);
        cam3.gameObject.SetActive(false);
        cam0.gameObject.SetActive(true);
        black_knight.SetActive(false);
        skeleton_king.SetActive(true);
        black_knight_in_ske.SetActive(true);
        skeletone_king_in_ske.SetActive(false);
        playerControler2.enabled = true;
        hpbar.SetActive(true);
        bag.SetActive(true);
        joystick.SetActive(true);
        floor_text.anchoredPosition = new Vector2(0.000007629395f, 233f);
        floor_background.anchoredPosition = new Vector2(0, 233);
        // The text comes from menu[161] keyed by the current nation; the lookup uses
        // GameManager.gameManager, not a serialized reference.
        floor_text.GetComponent<Text>().text = GameManager.gameManager.menu[161][GameManager.gameManager.nation].ToString();
        npc_player.h = 1;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);
        // These start by name, so they depend on UI declaring coroutines with exactly these names.
        ui.StartCoroutine("StartFadeOut2");
        ui.StartCoroutine("StartFadeOut3");
        npc_player.j = true;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3.2f);
        skeleton_king.SetActive(false);
    }

    /// <summary>
    /// Places npc_player at a fixed position with h = 0 before activating it, shows the princess in
    /// place of the black knight and disables the second controller. Each call starts another
    /// Scene6 loop.
    /// </summary>
    public void Scene5()
    {
        npc_player.transform.position = new Vector3(6.52f, -1.61f, -10.47f);
        npc_player.direction = 1;
        npc_player.h = 0;
        npc_player.gameObject.SetActive(true);
        check5 = true;
        black_knight_in_ske.SetActive(false);
        princess_in_ske.SetActive(true);
        playerControler2.enabled = false;
        npc_player.transform.rotation = Quaternion.Euler(0, -153.298f, 0);
        StartCoroutine(Scene6());
    }

    /// <summary>
    /// Endless loop that fires "revival" on animator and animator4 every 3 seconds. It stops only
    /// when the object is deactivated or destroyed, or when its coroutines are stopped.
    /// </summary>
    IEnumerator Scene6()
    {
        while(true)
        {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3);
            animator.SetTrigger("revival");

            animator4.SetTrigger("revival");
        }
    }

    /// <summary>
    /// Steps the volume from 0.6 down to 0.1 over 0.4 s, then switches to first_audioclip and
    /// restarts it at 0.7 at once, with no ramp up.
    /// </summary>
    IEnumerator Scene5co()
    {
        background_music.volume = 0.6f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.5f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.4f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.3f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.2f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.1f);
        background_music.volume = 0.1f;
        background_music.clip = first_audioclip;
        background_music.Play();
        background_music.volume = 0.7f;
    }

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Scene1co());
    }
}

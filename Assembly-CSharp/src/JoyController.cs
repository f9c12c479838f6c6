/*
 * Turns the on-screen joystick, the jump button and the keyboard axes into the discrete h, v and j
 * values on a Player, and lets the user mirror the control layout. Start caches the original
 * anchored positions and then applies the mirrored layout if the saved JoyStick preference is -1.
 * Change_Left_Right switches between the two layouts and saves the choice. Update writes input
 * only while player.rotateCheck is false. A jump sets both the jump latch and player.j; a
 * coroutine clears player.j after 0.2 seconds, but the latch stays set until release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class JoyController : MonoBehaviour
{
    public Joystick joystick;
    public JoyButton joyButton;
    public Player player;
    public ObscuredBool jump;

    public RectTransform joystick_background;
    public bool check;
    private RectTransform joystick_rect;
    private RectTransform joyButton_rect;
    private Vector2 joystick_rect_Vector2;
    private Vector2 joyButton_rect_Vector2;
    private Vector2 joystick_background_Vector2;
    public Image Change_Left_Right_Image;

    public FloatingJoystick floatingJoystick;

    private Touch tempTouchs;
    private Touch tempTouchs2;
    private Vector3 touchedPos;



    /// <summary>
    /// Switches between the mirrored layout and the positions cached in Start, using check to
    /// record which one is shown. It saves -1 or 0 under JoyStick so that Start can restore the
    /// choice. Call it only after Start has run, or the else branch restores default zero vectors.
    /// </summary>
    public void Change_Left_Right()
    {
        if (!check)
        {
            joystick_rect.anchoredPosition = new Vector2(960, -5);
            joyButton_rect.anchoredPosition = new Vector2(-496f, 539.2323f);
            joystick_background.anchoredPosition = new Vector2(615f, 173f);
            Change_Left_Right_Image.transform.localScale = new Vector2(-1, 1);
            check = true;
            PlayerPrefs.SetInt("JoyStick", -1);
        }
        else
        {
            joystick_rect.anchoredPosition = joystick_rect_Vector2;
            joyButton_rect.anchoredPosition = joyButton_rect_Vector2;
            joystick_background.anchoredPosition = joystick_background_Vector2;
            Change_Left_Right_Image.transform.localScale = new Vector2(1, 1);
            check = false;
            PlayerPrefs.SetInt("JoyStick", 0);
        }
        floatingJoystick.Teest();
    }

    void Start()
    {
        joystick_rect = joystick.GetComponent<RectTransform>();
        joyButton_rect = joyButton.GetComponent<RectTransform>();
        // These captures must happen before the mirroring below, because they are the only record
        // of the unmirrored layout.
        joystick_rect_Vector2 = joystick_rect.anchoredPosition;
        joyButton_rect_Vector2 = joyButton_rect.anchoredPosition;
        if(joystick_background != null)
        {
            joystick_background_Vector2 = joystick_background.anchoredPosition;
        }
        else
        {
            Debug.Log("비어있음!!!!!");
        }

        // GetInt returns 0 for a missing key, so a fresh install keeps the original layout.
        if (PlayerPrefs.GetInt("JoyStick") == -1)
        {
            joystick_rect.anchoredPosition = new Vector2(960, -5);
            joyButton_rect.anchoredPosition = new Vector2(-496f, 539.2323f);
            joystick_background.anchoredPosition = new Vector2(615f, 173f);
            Change_Left_Right_Image.transform.localScale = new Vector2(-1, 1);
            check = true;
        }

        floatingJoystick.Teest();
    }

    /// <summary>
    /// Clears only player.j and not the jump latch, so holding the button gives a 0.2 second jump
    /// pulse that cannot retrigger until release.
    /// </summary>
    IEnumerator StopJump()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);
        player.j = false;
    }

    void Update()
    {

        if(player.rotateCheck == false)
        {
            // The stick is scaled by 2.2 and the keyboard axis by 4, and the sum is tested against
            // ±0.4. A stick value of 0.2 alone gives 0.44, so h becomes 1, while 0.15 gives 0.33
            // and h stays 0.
            if ((joystick.Horizontal * 2.2f) + Input.GetAxis("Horizontal") * 4f > 0.4f)
            {
                player.h = 1;
            }
            else if ((joystick.Horizontal * 2.2f) + Input.GetAxis("Horizontal") * 4f < -0.4f)
            {
                player.h = -1;
            }
            else
            {
                player.h = 0;
            }

            // Vertical uses a smaller ±0.1 threshold and leaves the keyboard axis unscaled, so a
            // stick value of 0.05 (0.11) already sets v to 1.
            if ((joystick.Vertical * 2.2f) + Input.GetAxis("Vertical") > 0.1f)
            {
                player.v = 1;
            }
            else if ((joystick.Vertical * 2.2f) + Input.GetAxis("Vertical") < -0.1f)
            {
                player.v = -1;
            }
            else
            {
                player.v = 0;
            }

            if (!jump)
            {
                // GetButtonDown is true only on the frame the key goes down, but pressed stays
                // true for as long as the touch is held.
                if (joyButton.pressed || Input.GetButtonDown("Fire2")||Input.GetButtonDown("Jump"))
                {
                    jump = true;
                    player.j = true;
                    StartCoroutine(StopJump());
                }
            }
            // Releases the latch when the touch button was pressed (check) and is no longer held
            // during a jump, or on the frame Fire2 or Jump goes up. Clearing check makes sure the
            // touch release is handled once.
            if (jump && ((!joyButton.pressed) && joyButton.check) || Input.GetButtonUp("Fire2")||Input.GetButtonUp("Jump"))
            {
                jump = false;
                player.j = false;
                joyButton.check = false;
            }
        }
    }

}

/*
 * Runs a numbered tutorial on floors below 5, where the floor comes from the first row of item's
 * public table. Each call to Tutorial_Nuber_Check runs the step for the current tutorial_Number,
 * mostly opening the chat and advancing typeEffect text, and then bumps the counter, so steps must
 * be triggered once each and in order. Coroutines animate hints: a sweeping joystick, a pulsing
 * lock and arrow, and a fading jump button. Each runs until a shared flag changes, such as
 * firstColliderCheck, which the steps set, or lock_Check. The potion methods act only while their
 * check flags are true.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_Stage1 : MonoBehaviour
{
    #region ---------- Public Member ----------
    /// <summary>
    /// When true, this ends the joystick sweep in ChageArrowColor and keeps ChageJumpColor pulsing.
    /// Steps 1 and 6 set it, and step 2 clears it.
    /// </summary>
    public ObscuredBool firstColliderCheck;
    public ObscuredBool lock_Check;
    /// <summary>
    /// Shared pause flag: ChageArrowColor sets it once the controller passes 100 and stops moving
    /// it, and ChageArrowColor2 clears it 0.8 s later.
    /// </summary>
    public ObscuredBool check;
    /// <summary>
    /// Index of the next step Tutorial_Nuber_Check will run. It also picks the sweep direction in
    /// ChageArrowColor: right below 4, up from 4.
    /// </summary>
    public ObscuredInt tutorial_Number;
    public TypeEffect typeEffect;
    public GameObject chat;
    public Player player;
    public Image joyStick_Background;
    public RectTransform joyStick_Controller;
    public Image jump;
    public GameObject upDownArrow;
    public Image upDownRockImage;
    public Image bagFadeImage;
    public GameObject upDownArrow2;
    public Image invenFade;
    public Chat chat_Script;
    public Item item;
    public GameObject signal_Arrow;
    public GameObject bag;
    public GameObject inven;
    public Image lock_image;
    public Image change_arrow;
    public ObscuredBool potion_Tutorial_Check;
    public ObscuredBool potion_Tutorial_Check2;
    public Chat chat_2;
    public Text move_end;
    public ObscuredInt current_floor;
    #endregion

    #region ---------- Member ----------
    #endregion

    #region ---------- Proprety ----------
    #endregion

    #region ---------- Enum ----------
    #endregion

    #region ---------- MonoBehaviour Function ----------
    void Start()
    {
        // int.Parse throws if the table's floor value is not a number.
        current_floor = int.Parse(item.publicTable_Json["rows"][0]["floor"]["N"].ToString());
        if (current_floor < 5)
        {
            // Only floors 1 and 3 start the joystick hint here, while floors 2 and 4 get only the
            // text setup.
            if (current_floor == 1 || current_floor == 3)
            {
                StartCoroutine(ChageArrowColor());
            }
            move_end.text = GameManager.gameManager.menu[4][(string)GameManager.gameManager.nation].ToString();
            if (GameManager.gameManager.nation == "en")
            {
                move_end.fontStyle = FontStyle.Normal;
            }
        }
        else
        {
            this.enabled = false;
        }
    }
    #endregion

    #region ---------- Custom Function ----------
    /// <summary>
    /// Runs the step for tutorial_Number and then increments it. Numbers 10 and above match no case
    /// and only increment.
    /// </summary>
    public void Tutorial_Nuber_Check()
    {
        switch ((int)tutorial_Number)
        {
            case 0:
                chat_Script.a = -470;
                typeEffect.textNumber = 18;
                chat.SetActive(true);
                break;
            case 1:
                chat_Script.a = -470;
                // Setting this ends the ChageArrowColor loop, which hides the controller and
                // restores the background colour.
                firstColliderCheck = true;
                chat.SetActive(true);
                typeEffect.NextText();
                break;
            case 2:
                chat_Script.a = -470;
                // Cleared again so that the sweep started in step 5 can run.
                firstColliderCheck = false;
                chat.SetActive(true);
                typeEffect.NextText();
                signal_Arrow.SetActive(true);
                break;
            case 3:
                typeEffect.chatEnd = false;
                // The floor is compared as text here, unlike in Start. Only floor "1" calls
                // NextText after setting text 25.
                if (item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "1")
                {
                    typeEffect.textNumber = 25;
                    typeEffect.NextText();
                }
                else
                {
                    typeEffect.textNumber = 25;
                }

                chat.SetActive(true);
                chat_Script.a = -470;
                // Pulses the lock image and change arrow until lock_Check becomes true.
                StartCoroutine(Chage_Lock_image());
                break;
            case 4:
                chat_Script.a = -470;
                upDownRockImage.gameObject.SetActive(true);
                chat.SetActive(true);
                typeEffect.NextText();
                break;
            case 5:
                // Floors 1 and 2 advance from the current text, and other floors jump to 28 first.
                if (item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "1" || item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "2")
                {
                    typeEffect.NextText();
                }
                else
                {
                    typeEffect.textNumber = 28;
                    typeEffect.NextText();
                }
                chat_Script.a = -470;
                upDownRockImage.gameObject.SetActive(false);
                // tutorial_Number is still 5 when the coroutine's first frame runs, so this sweep
                // moves the controller upward. Step 6 stops it by setting firstColliderCheck.
                StartCoroutine(ChageArrowColor());
                chat.SetActive(true);
                break;
            case 6:
                chat_Script.a = -470;
                firstColliderCheck = true;
                chat.SetActive(true);
                typeEffect.NextText();
                break;
            case 7:
                chat_Script.a = -470;
                bag.SetActive(true);
                inven.SetActive(false);
                // Set before Tutuorial_Potion is called, with the bag shown and the inventory
                // hidden.
                item.tutorial_Potion = 1;
                item.Tutuorial_Potion();
                chat.SetActive(true);
                typeEffect.NextText();

                break;
           
            case 8:
                // Floors 1 to 3 show text 41 at once; from floor 4 it is queued and the chat opening below plays it.
                if (item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "1" || item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "2" || item.publicTable_Json["rows"][0]["floor"]["N"].ToString() == "3")
                {
                    
                    typeEffect.textNumber = 41;
                    typeEffect.NextText();
                }
                else
                {
                    typeEffect.textNumber = 41;
                }
                chat.SetActive(true);
                chat_Script.a = -470;
                // Every tutorial box is moved under the brick folder before Push_On runs.
                for (int i = 0; i < ObjectPool.objectPool.tutorial_box.Length; i++)
                {
                    ObjectPool.objectPool.tutorial_box[i].transform.SetParent(ObjectPool.objectPool.brick_Folder.transform);
                }
                item.Push_On();
                break;
            case 9:

                // time 6 and spped2 2 hold only while StopCo runs. Right after, they are set to 1
                // and 2.
                item.plus_Up.time = 6;
                item.plus_Up.spped2 = 2;
                item.plus_Up.StopCo();
                item.plus_Up.spped2 = 1;
                item.plus_Up.time = 2;
                break;

        }
        tutorial_Number++;
    }

    /// <summary>
    /// Pulses the background alpha at 0.4 per second, turning above 0.6 or below 0.23, so a fall
    /// from 0.6 to 0.23 takes about 0.93 s. The controller moves 160 units per second and passes
    /// 100 after about 0.625 s. ChageArrowColor2 then holds it for 0.4 s, snaps it to the origin
    /// and waits 0.4 s before the sweep repeats.
    /// </summary>
    IEnumerator ChageArrowColor()
    {
        float state = 1.0f;
        float state2 = 1.0f;
        Color startColor = joyStick_Background.color;
        // Keeps the starting colour so the background can be restored when the loop ends.
        Color EndColor = joyStick_Background.color;
        joyStick_Controller.gameObject.SetActive(true);
        while (!firstColliderCheck)
        {

            if (startColor.a > 0.6)
            {
                state = -1.0f;
            }
            else if (startColor.a < 0.23)
            {
                state = 1.0f;
            }
            startColor.a += state * 0.4f * Time.deltaTime;

            
            // The direction is checked every frame, so a running sweep switches from horizontal to
            // vertical once the counter reaches 4.
            if (tutorial_Number < 4)
            {
                joyStick_Background.color = startColor;
                
                if (!check)
                {
                    joyStick_Controller.anchoredPosition = new Vector2(joyStick_Controller.anchoredPosition.x + state2 * 160 * Time.deltaTime, 0);
                }

                if (joyStick_Controller.anchoredPosition.x > 100)
                {
                    
                    // The check guard launches ChageArrowColor2 once per pass, even though the
                    // position stays past 100 until the reset.
                    if (!check)
                    {
                        StartCoroutine(ChageArrowColor2());
                    }
                    check = true;
                }
            }
            else
            {
                joyStick_Background.color = startColor;
                
                if (!check)
                {
                    joyStick_Controller.anchoredPosition = new Vector2(0, joyStick_Controller.anchoredPosition.y + state2 * 160 * Time.deltaTime);
                }

                if (joyStick_Controller.anchoredPosition.y > 100)
                {
                    
                    if (!check)
                    {
                        StartCoroutine(ChageArrowColor2());
                    }
                    check = true;
                }
            }
            yield return null;
        }
        joyStick_Controller.gameObject.SetActive(false);
        joyStick_Background.color = EndColor;
        
    }

    /// <summary>
    /// Waits 0.4 s, moves the controller back to the origin, and after another 0.4 s clears check
    /// so that ChageArrowColor resumes moving it.
    /// </summary>
    IEnumerator ChageArrowColor2()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.4f);
        
        joyStick_Controller.anchoredPosition = new Vector2(0, 0);
        yield return YieldInstructionCache.WaitForSeconds(0.4f);
        check = false;

    }

    /// <summary>
    /// Does nothing unless potion_Tutorial_Check is true. Then it raises chat_2's cheak2, hides the
    /// arrow and bag fade, and shows the next line.
    /// </summary>
    public void PotionTutorial()
    {
        if (potion_Tutorial_Check)
        {
            chat_2.cheak2 = true;
            upDownArrow.SetActive(false);
            bagFadeImage.gameObject.SetActive(false);
            chat.SetActive(true);
            typeEffect.NextText();
        }
           
    }

    public void PotionTutorial2()
    {
        // Same gate as PotionTutorial, using the second flag and the second arrow.
        if (potion_Tutorial_Check2)
        {
            upDownArrow2.SetActive(false);
            chat.SetActive(true);
            typeEffect.NextText();
        }
    }

    /// <summary>
    /// Pulses the jump alpha between 0 and about 0.17 at 0.2 per second while firstColliderCheck is
    /// true, then fades it out at the same rate. From 0.17, the fade-out takes about 0.85 s.
    /// </summary>
    IEnumerator ChageJumpColor()
    {
        float state = 1.0f;

        Color startColor = jump.color;

        while (firstColliderCheck)
        {
            
            if (startColor.a > 0.17)
            {
                state = -1.0f;
            }
            else if (startColor.a < 0.001)
            {
                state = 1.0f;
            }
            startColor.a += state * 0.2f * Time.deltaTime;
            jump.color = startColor;
            yield return null;
        }

        while (startColor.a > 0)
        {
            startColor.a += -0.2f * Time.deltaTime;
            jump.color = startColor;
            yield return null;
        }
    }

    /// <summary>
    /// Pulses lock_image and change_arrow together, with alpha between 0.2 and 0.99 at 0.8 per
    /// second, until lock_Check is true.
    /// </summary>
    IEnumerator Chage_Lock_image()
    {
        float state = 1.0f;

        Color startColor = lock_image.color;

        Color EndColor = startColor;

        while (!lock_Check)
        {
            if (startColor.a > 0.99)
            {
                state = -1.0f;
            }
            else if (startColor.a < 0.2f)
            {
                state = 1.0f;
            }
            startColor.a += state * 0.8f * Time.deltaTime;
            lock_image.color = startColor;
            change_arrow.color = startColor;
            yield return null;
        }
        // Both images are reset to lock_image's starting colour, so change_arrow ends with that
        // colour and not its own.
        lock_image.color = EndColor;
        change_arrow.color = EndColor;
    }
    #endregion
}

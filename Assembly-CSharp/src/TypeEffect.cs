/*
 * Plays a scripted, localized dialogue on a UI Text, one step per NextText call. Each step is a
 * case keyed by textNumber and is picked in order. A step may load a line from
 * GameManager.gameManager.data for the current nation, swap which of two character objects is
 * shown, start coroutines on the scene objects, or toggle quest and tutorial flags. ShowText types
 * the line out one character at a time. The chatEnd flag is shared between ShowText and NextText2,
 * so a click can either finish the typing at once or, if the line is already complete, move on to
 * the next step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using static Corutin_Optimization;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Expects a Text component on the same GameObject, because every step writes through
/// GetComponent&lt;Text&gt;(). Most other references are only touched by certain steps, so each one
/// must be assigned in any scene that reaches those steps.
/// </summary>
public class TypeEffect : MonoBehaviour
{
    /// <summary>
    /// True once the current line is fully shown, either because typing finished or because
    /// NextText2 skipped it. NextText2 reads it to choose between skipping and advancing, and
    /// ShowText stops early when it turns true.
    /// </summary>
    public ObscuredBool chatEnd;
    /// <summary>
    /// Assigned by each text step before ShowText starts. Steps that only close the chat leave the
    /// previous line here.
    /// </summary>
    string fullText;                                    //대화창에서 나타낼 대사 - 띄어쓰기 구분
    /// <summary>
    /// Names the step that the next NextText call will run. NextText increments it after the
    /// switch, so after step 5 runs it holds 6. Values above 102 match no case and change nothing
    /// but the sound and the counter.
    /// </summary>
    public ObscuredInt textNumber = 1;                  //대사 입력
    public AudioSource chatSound;                       //타자 소리
    public AudioSource kidnapSound;                     //납치 소리
    /// <summary>
    /// Text steps make exactly one of chr_main and chr_main_2 active. The choice lasts until a
    /// later step flips it, and steps such as 62 and 63 keep the same one active twice in a row.
    /// </summary>
    public GameObject chr_main;
    public GameObject chr_main_2;
    public GameObject chat;
    public Scene2 scene2;
    public Tutorial_Stage1 tutorial_Stage1;
    public GameObject map;
    /// <summary>
    /// Seconds between revealed characters. A 40-character line takes 41 waits, about 1.23 s.
    /// </summary>
    ObscuredFloat delay = 0.03f;                          //글씨 속도
    /// <summary>
    /// Holds the prefix of fullText most recently written to the Text.
    /// </summary>
    string currentText = string.Empty;
    /// <summary>
    /// Set by ShowText to the number of characters shown when each wait ends.
    /// </summary>
    ObscuredInt check;
    public Quest_Stage quest_Stage;
    public Text sentry;
    public Scene1_Ending scene1_Ending;
    public Player player;
    /// <summary>
    /// Guards OnEnable so that the first step fires only once, even if this object is disabled and
    /// enabled again.
    /// </summary>
    public ObscuredBool check2;

    /// <summary>
    /// On the first enable, runs step 1 through NextText. On every enable, sets the sentry label
    /// from GameManager.gameManager.menu for the player's floor. Floors below 10 use entry 21, and
    /// floors 12, 37 and 54 use entries 29, 28 and 17. Any other floor, for example 11 or 20,
    /// leaves sentry as it was.
    /// </summary>
    void OnEnable()
    {
        // Because check2 is public, presetting it to true skips the automatic first step, and the
        // dialogue then waits for an explicit NextText call.
        if(check2 == false)
        {
            NextText();
            check2 = true;
        }
        // Each branch switches sentry to Normal style only for the "en" nation. For other nations
        // the style set elsewhere is kept.
        if (player.myfloor_int < 10)
        {
            sentry.text = GameManager.gameManager.menu[21][GameManager.gameManager.nation].ToString();
            if (GameManager.gameManager.nation == "en")
                sentry.fontStyle = FontStyle.Normal;
        }
        else if (player.myfloor_int == 12)
        {
            sentry.text = GameManager.gameManager.menu[29][GameManager.gameManager.nation].ToString();
            if (GameManager.gameManager.nation == "en")
                sentry.fontStyle = FontStyle.Normal;
        }
        else if (player.myfloor_int == 37)
        {
            sentry.text = GameManager.gameManager.menu[28][GameManager.gameManager.nation].ToString();
            if (GameManager.gameManager.nation == "en")
                sentry.fontStyle = FontStyle.Normal;
        }
        else if (player.myfloor_int == 54)
        {
            sentry.text = GameManager.gameManager.menu[17][GameManager.gameManager.nation].ToString();
            if (GameManager.gameManager.nation == "en")
                sentry.fontStyle = FontStyle.Normal;
        }
        // This Text's own style is also set to Normal for "en". It is set here and not per line,
        // because the style stays on the component.
        if(GameManager.gameManager.nation == "en")
            GetComponent<Text>().fontStyle = FontStyle.Normal;
    }
    /// <summary>
    /// Reveals fullText like ShowText but never reads or sets chatEnd. A run of it can only be cut
    /// short by StopAllCoroutines, and it leaves NextText2 seeing whatever chatEnd already held.
    /// </summary>
    IEnumerator ShowTex2t()
    {
        // The bound is Length + 1 so that the last pass uses Substring(0, Length), the whole
        // string. For "Hi" the passes show "", "H" and "Hi".
        for (int i = 0; i < fullText.Length + 1; i++)
        {
            currentText = fullText.Substring(0, i);
            this.GetComponent<Text>().text = currentText;

            yield return YieldInstructionCache.WaitForSeconds(delay);
        }
    }

    /// <summary>
    /// Shows the map one second after being started by step 18. Any NextText call within that
    /// second runs StopAllCoroutines and cancels it, so the map then stays hidden.
    /// </summary>
    IEnumerator Show_Map()
    {
        yield return YieldInstructionCache.WaitForSeconds(1);
        map.SetActive(true);
    }
    
    /// <summary>
    /// Handler for one click on the dialogue. A click while typing completes the line, and a click
    /// on a completed line advances to the next step.
    /// </summary>
    public void NextText2()
    {
        // Runs NextText first and only then clears chatEnd. This order is safe because the new
        // ShowText does not read chatEnd until after its first wait, by which point the flag is
        // already false.
        if(chatEnd)
        {
            NextText();
            chatEnd = false;
        }
        else
        {
            // Setting chatEnd before writing the full text makes the running ShowText break after
            // its current wait without writing a shorter prefix over this. Once chatEnd is true,
            // the next click advances.
            chatEnd = true;
            this.GetComponent<Text>().text = fullText;           
        }        
    }

    /// <summary>
    /// Runs the step numbered textNumber, then increments it. The data indices rise through the
    /// cases from 0 to 77, and each one is used once. Inserting a step therefore means renumbering
    /// the following case labels, not the data indices.
    /// </summary>
    public void NextText()
    {
        // Stops any typing or map-delay coroutine still running on this component, so two
        // typewriters never write to the Text at once. Coroutines started on scene2,
        // tutorial_Stage1 or scene1_Ending belong to those components and keep running.
        StopAllCoroutines();
        // The typing sound plays on every call, including steps that only close the chat.
        chatSound.Play();
        // tutorial_Stage1 is null-checked only here. Steps 19 to 43 dereference it directly and
        // need it assigned.
        if (tutorial_Stage1 != null)
            tutorial_Stage1.chat_Script.a = -470f;
        // Cases are either a text step (set fullText, start ShowText) or a transition step (hide
        // chat and hand control to a scene coroutine or quest flag). Some cases do both.
        switch (textNumber)
        {
            case 1:
                fullText = GameManager.gameManager.data[0][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // The coroutine is started by name on scene2, so renaming Scene2Co3 there breaks this
            // step only at runtime. The same applies to every string-named coroutine below.
            case 2:
                scene2.StartCoroutine("Scene2Co3");
                chat.SetActive(false);
                break;
            case 3:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[1][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 4:
                scene2.StartCoroutine("Scene2Co4");
                chat.SetActive(false);
                break;
            case 5:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[2][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Starts two scene2 coroutines by name in the same frame and shows the next line
            // alongside them.
            case 6:
                kidnapSound.Play();
                scene2.StartCoroutine("Scene2Co5");
                scene2.StartCoroutine("Scene2Co5_2");
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[3][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 7:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                scene2.StartCoroutine("Scene2Co6");
                fullText = GameManager.gameManager.data[4][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Closing the chat here means showing it again for step 9 is left to scene2.
            case 8:                
                chat.SetActive(false);
                scene2.StartCoroutine("Scene2Co7");
                break;
            case 9:
                fullText = GameManager.gameManager.data[5][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 10:
                fullText = GameManager.gameManager.data[6][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Closes the chat without starting any coroutine, so whatever reopens it for step 12
            // must come from outside this component.
            case 11:                
                chat.SetActive(false);
                break;
            case 12:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[7][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 13:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[8][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 14:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[9][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 15:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[10][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 16:                
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[11][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 17:
                chat.SetActive(false);
                scene2.StartCoroutine("Scene2Co9");
                break;
            // chatEnd is cleared before ShowText starts. If this step is reached by a direct
            // NextText call while chatEnd is still true from the previous line, ShowText would
            // otherwise break after its first wait and leave the Text empty.
            case 18:
                fullText = GameManager.gameManager.data[12][GameManager.gameManager.nation].ToString();
                chatEnd = false;
                StartCoroutine(ShowText());
                // The map appears after one second, while the line is still typing.
                StartCoroutine(Show_Map());
                break;
            case 19:
                //Tutorial스테이지로 넘어감
                //3. 퀘스트 클리어 창 
                tutorial_Stage1.player.quest_Check = true;
                // The map opened by step 18 is hidden again before the tutorial line is shown.
                map.SetActive(false);
                fullText = GameManager.gameManager.data[13][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // In steps 19 to 43, the player's quest_Check is true while a tutorial line is on
            // screen and false once the chat is closed. Step 20 is a closing step.
            case 20:
                //이동 퀘스트
                //1. 튜토리얼의 대화창
                //2. 로프에서 나오는 대사
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                map.SetActive(false);
                break;
            // Unlike most steps, the flag is set after ShowText has started. Its first pass has
            // already written an empty string by then.
            case 21:        
                fullText = GameManager.gameManager.data[14][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                tutorial_Stage1.player.quest_Check = true;
                break;
            // Hands off to the ChageJumpColor coroutine on tutorial_Stage1 as the chat closes.
            case 22:                
                tutorial_Stage1.StartCoroutine("ChageJumpColor");
                chat.SetActive(false);
                tutorial_Stage1.player.quest_Check = false;
                break;
            case 23:
                //4. 퀘스트 클리어 창 
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[15][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 24:
                chat.SetActive(false);
                tutorial_Stage1.player.quest_Check = false;
                break;
            case 25:
                //물약 퀘스트
                //1. 대화창
                map.SetActive(false);
                chat.SetActive(true);
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[16][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Hides bagFadeImage and sets lock_Check, along with closing the chat. Step 33 shows
            // bagFadeImage again.
            case 26:                
                tutorial_Stage1.player.quest_Check = false;
                tutorial_Stage1.bagFadeImage.gameObject.SetActive(false);
                tutorial_Stage1.lock_Check = true;
                chat.SetActive(false);
                break;
            //2. 지키기
            case 27:
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[17][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 28:
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                break;
            //3.장비 퀘스트
            case 29:
                // Like step 18, this step clears chatEnd so the typewriter runs even when the step
                // is reached from outside NextText2. Steps 31 and 41 do the same.
                tutorial_Stage1.player.quest_Check = true;
                chatEnd = false;
                fullText = GameManager.gameManager.data[18][GameManager.gameManager.nation].ToString();
                chat.SetActive(true);
                StartCoroutine(ShowText());
                break;
            case 30:
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                break;
            case 31:
                chatEnd = false;
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[19][GameManager.gameManager.nation].ToString();
                chat.SetActive(true);
                StartCoroutine(ShowText());
                break;
            case 32:
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                break;
            // The chat is made active again here because the closing step before it hid it.
            // bagFadeImage is shown together with the line.
            case 33:
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[20][GameManager.gameManager.nation].ToString();
                chat.SetActive(true);
                StartCoroutine(ShowText());
                tutorial_Stage1.bagFadeImage.gameObject.SetActive(true);
                break;
            // A plain follow-up line. It relies on the chat and bagFadeImage state left by step
            // 33.
            case 34:
                fullText = GameManager.gameManager.data[21][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Sets potion_Tutorial_Check and shows upDownArrow as the chat closes. Step 36 clears
            // that check when the next line appears.
            case 35:
                tutorial_Stage1.player.quest_Check = false;
                tutorial_Stage1.potion_Tutorial_Check = true;
                tutorial_Stage1.upDownArrow.SetActive(true);
                chat.SetActive(false);
                break;
            // Shows invenFade, which stays up through steps 37 and 38 until step 39 hides it.
            case 36:
                tutorial_Stage1.player.quest_Check = true;
                tutorial_Stage1.invenFade.gameObject.SetActive(true);
                fullText = GameManager.gameManager.data[22][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                tutorial_Stage1.potion_Tutorial_Check = false;
                break;
            // Mirrors step 35 with the second set of flags: potion_Tutorial_Check2 and
            // upDownArrow2. Step 38 clears the check.
            case 37:
                tutorial_Stage1.player.quest_Check = false;
                tutorial_Stage1.potion_Tutorial_Check2 = true;
                tutorial_Stage1.upDownArrow2.SetActive(true);
                chat.SetActive(false);
                break;
            case 38:
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[23][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                tutorial_Stage1.potion_Tutorial_Check2 = false;
                break;
            // Hides invenFade but leaves quest_Check true, because the chat stays open until step
            // 40.
            case 39:
                tutorial_Stage1.invenFade.gameObject.SetActive(false);
                fullText = GameManager.gameManager.data[24][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());                
                break;
            case 40:
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                break;
            // The chat is reopened explicitly because step 40 hid it.
            case 41:
                chat.SetActive(true);
                chatEnd = false;
                tutorial_Stage1.player.quest_Check = true;
                fullText = GameManager.gameManager.data[25][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 42:
                fullText = GameManager.gameManager.data[26][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 43:
                tutorial_Stage1.player.quest_Check = false;
                chat.SetActive(false);
                break;
            // Starts the part of the sequence driven by quest_Stage. The player's nickname is read
            // from the stored user JSON at row.nickname, and CheckHangul runs after nickname.text
            // is filled. Steps 51, 57, 70 and 74 repeat this.
            case 44:
                //끝
                tutorial_Stage1.player.quest_Check = true;
                quest_Stage.nickname.text = quest_Stage.item.userInfo_Json["row"]["nickname"].ToString();
                quest_Stage.CheckHangul();
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[27][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 45:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[28][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 46:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[29][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 47:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[30][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 48:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[31][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 49:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[32][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Ends this section: quest_Stage.Chat_End is called and quest_Stage is disabled. After
            // this step textNumber is 51, so the next NextText call runs step 51. Steps 56, 69 and
            // 73 end their sections the same way.
            case 50:   
                quest_Stage.Chat_End();
                quest_Stage.enabled = false;
                chat.SetActive(false);
                break;
            // Builds the line from the nickname, the literal "님 " and data[33], so the name always
            // comes first whatever the nation.
            case 51:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);

                // The shared StringBuilder on quest_Stage.item is emptied first, so text left from
                // an earlier use does not stay in front of the nickname.
                quest_Stage.item.sb.Remove(0, quest_Stage.item.sb.Length);
                quest_Stage.item.sb.Append(quest_Stage.item.userInfo_Json["row"]["nickname"].ToString());
                quest_Stage.item.sb.Append("님 ");
                quest_Stage.item.sb.Append(GameManager.gameManager.data[33][GameManager.gameManager.nation].ToString());
                fullText = quest_Stage.item.sb.ToString();
                StartCoroutine(ShowText());

                // The nickname label is filled after the line starts typing. ShowText only touches
                // this component's Text, so the order between the two does not matter.
                quest_Stage.nickname.text = quest_Stage.item.userInfo_Json["row"]["nickname"].ToString();
                quest_Stage.CheckHangul();
                break;
            case 52:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[34][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // The font size set here stays on the Text for every later line until step 79 changes
            // it.
            case 53:
                this.GetComponent<Text>().fontSize = 48;
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[35][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 54:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[36][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 55:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[37][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Closes the section that began at step 51, the same way step 50 closed its own.
            case 56:
                quest_Stage.Chat_End();
                quest_Stage.enabled = false;
                chat.SetActive(false);
                break;

            //나쁜 시나리오
            case 57:
                // Shows the first line of this branch and also refreshes the nickname label, so
                // the branch does not depend on steps 44 or 51 having set it.
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[38][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());                
                quest_Stage.nickname.text = quest_Stage.item.userInfo_Json["row"]["nickname"].ToString();
                quest_Stage.CheckHangul();
                break;
            case 58:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[39][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 59:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[40][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 60:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[41][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 61:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[42][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 62:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[43][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Keeps chr_main_2 shown for a second line in a row. The two portrait calls repeat
            // those of step 62.
            case 63:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[44][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 64:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[45][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 65:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[46][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 66:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[47][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 67:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[48][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 68:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[49][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // Closes the section that began at step 57.
            case 69:
                quest_Stage.Chat_End();
                quest_Stage.enabled = false;
                chat.SetActive(false);
                break;
            //좋은 시나리오
            case 70:
                // Starts the next branch and refreshes the nickname label, as steps 44, 51 and 57
                // do.
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[50][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                quest_Stage.nickname.text = quest_Stage.item.userInfo_Json["row"]["nickname"].ToString();
                quest_Stage.CheckHangul();
                break;
            case 71:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[51][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 72:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[52][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 73:
                quest_Stage.Chat_End();
                quest_Stage.enabled = false;
                chat.SetActive(false);
                break;
            //작별인사
            case 74:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[53][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                quest_Stage.nickname.text = quest_Stage.item.userInfo_Json["row"]["nickname"].ToString();
                quest_Stage.CheckHangul();
                // Switches the background music to ending_music_2 and restarts playback. The clip
                // stays set for the rest of the sequence.
                scene1_Ending.background_music.clip = scene1_Ending.ending_music_2;
                scene1_Ending.background_music.Play();
                break;
            case 75:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[54][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 76:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[55][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 77:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[56][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            //좋은결말
            case 78:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[57][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());                
                break;
            case 79:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[58][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                // The size is changed after ShowText has started. It applies to the whole Text,
                // including the characters still to be typed.
                this.GetComponent<Text>().fontSize = 47;
                break;
            case 80:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[59][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                this.GetComponent<Text>().fontSize = 50;
                // Starts Scene1_2co on scene1_Ending by name, while this line types.
                scene1_Ending.StartCoroutine("Scene1_2co");
                break;
            case 81:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[60][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 82:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[61][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                // Only "en" lines shrink to size 40 here. Other nations keep the 50 set in step
                // 80, and step 83 restores 50 for everyone.
                if(GameManager.gameManager.nation == "en")
                    this.GetComponent<Text>().fontSize = 40;
                scene1_Ending.StartCoroutine("Scene1_3co");
                break;
            case 83:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[62][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                this.GetComponent<Text>().fontSize = 50;
                break;
            case 84:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[63][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 85:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[64][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 86:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[65][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 87:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[66][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 88:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[67][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                // The Scene2co coroutine on scene1_Ending runs in parallel with the typing of this
                // line.
                scene1_Ending.StartCoroutine("Scene2co");
                break;
            case 89:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[68][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            // The chat is closed and Scene3co takes over. Whatever reopens the chat for step 91
            // lies outside this component.
            case 90:
                chat.SetActive(false);                
                scene1_Ending.StartCoroutine("Scene3co");
                break;
            case 91:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[69][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 92:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[70][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 93:
                chat.SetActive(false);                               
                scene1_Ending.StartCoroutine("Scene4");
                break;
            case 94:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[71][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                // quest_Check is set on quest_Stage.player here, not on tutorial_Stage1.player, so
                // these steps need quest_Stage assigned. Step 95 clears it again.
                quest_Stage.player.quest_Check = true;
                break;
            case 95:
                // Closes the chat, starts Scene5co and clears the flag set in step 94.
                chat.SetActive(false);                
                scene1_Ending.StartCoroutine("Scene5co");
                quest_Stage.player.quest_Check = false;
                break;
            case 96:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[72][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 97:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[73][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 98:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[74][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());                
                break;
            case 99:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[75][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 100:
                chr_main.SetActive(false);
                chr_main_2.SetActive(true);
                fullText = GameManager.gameManager.data[76][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());
                break;
            case 101:
                chr_main.SetActive(true);
                chr_main_2.SetActive(false);
                fullText = GameManager.gameManager.data[77][GameManager.gameManager.nation].ToString();
                StartCoroutine(ShowText());                
                break;
            case 102:
                quest_Stage.Chat_End();
                quest_Stage.enabled = false;
                chat.SetActive(false);
                // Final step: ends the quest chat as steps 50, 56, 69 and 73 do, and also shows
                // clearbox. Later calls only play the sound and keep incrementing textNumber.
                scene1_Ending.clearbox.SetActive(true);
                break;
        }

        // The increment runs for every value, including ones with no case. A step therefore never
        // repeats unless textNumber is reset from outside.
        textNumber++;
    }
    /// <summary>
    /// Typewriter used by every text step. It writes growing prefixes of fullText to the Text,
    /// waits delay seconds between them, and sets chatEnd when done or when interrupted.
    /// </summary>
    IEnumerator ShowText()
    {
        // Runs Length + 1 passes, as in ShowTex2t. An empty fullText gives one pass that writes ""
        // and then marks the line complete.
        for (int i = 0; i < fullText.Length + 1; i++)
        {
            currentText = fullText.Substring(0, i);
            this.GetComponent<Text>().text = currentText;
            yield return YieldInstructionCache.WaitForSeconds(delay);
            // check keeps the number of characters shown when the wait ends, which is the last
            // prefix written before any break.
            check = i;
            // chatEnd is read only after the wait. If NextText2 sets it meanwhile, the loop exits
            // without overwriting the full text that NextText2 wrote.
            if (chatEnd)
                break;
        }
        // Reached both on normal completion and on break, so after any ShowText run a click on
        // NextText2 advances instead of skipping.
        chatEnd = true;
    }
}

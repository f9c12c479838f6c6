/*
 * Drives the lobby's character browser. It shows one of sixteen 3D character models with its card,
 * level, card count and ability text, levels a character up by spending its cards, saves the
 * chosen character, and opens the character shop popup for characters the player does not own.
 * Awake reads the user's nickname and Public_Info row from the Backend server, and Start restores
 * the saved current_character through the same per-character methods that the arrow buttons use.
 * Each of those methods fills the shared fields current_Chr, current_Card, card_index,
 * current_Level and current_count and then calls Chr_Detail, which builds every label from them.
 * Level_Up and Chr_Change act on whichever character card_index names, so a selection must have
 * run first. The Set_Panrent methods move current_Card between the lobby slot, the scrolling
 * content lists and the purchase popup, and the Shop methods set negative card_index values for
 * package offers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using StageIDs;
using ChapterIDs;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using BackEnd;
using System.Linq;
using static Corutin_Optimization;

public class Main_Server_Chr_Select : MonoBehaviour
{
    #region 변수들

    /// <summary>
    /// One lobby model per character, in card_index order 0 to 15. current_Chr points at the active
    /// one, and each of the sixteen selection methods hides it before showing and storing its own
    /// model.
    /// </summary>
    [HideInInspector] public GameObject black_knight, white_knight, king_knight, king_women_knigh, king_Sentry,
        skeleton_king, skeleton_knight, skeleton_Sentry, grand, skeleton, merry, duver, durabel, king, queen, princess,
        current_Chr;

    /// <summary>
    /// Holds the model to bring back after level-ups. Save_Current_Chr sets it on the first
    /// level-up and Chr_Change sets it when a character is confirmed. Load_Save_Current_Chr does
    /// nothing while it is null.
    /// </summary>
    public GameObject save_current_Chr;

    [HideInInspector] public MainServer_Stage mainServer_Stage;

    //닉네임 그대로 유지 되도록
    private ObscuredString inDate;

    //본인 inDate 정보 가져오기
    private ObscuredString public_inDate;

    /// <summary>
    /// Awake sets this to true and Save_Current_Chr clears it. While it stays false, later
    /// level-ups keep the model that was stored first.
    /// </summary>
    public ObscuredBool frist_Check;

    //로비창 게임 시작시 카드 게임오브 젝트 관련
    [HideInInspector] public GameObject content_Parent, content_Parent2, card_Parent, current_Card, random_Card,
        random_Card2, set1_Card, set2_Card, black_knight_Card, white_knight_Card, king_knight_Card,
        king_women_knigh_Card, king_Sentry_Card, skeleton_king_Card, skeleton_knight_Card, skeleton_Sentry_Card,
        grand_Card, skeleton_Card, merry_Card, duver_Card, durabel_Card, king_Card, queen_Card, princess_Card;

    //카드 인덱스
    public ObscuredInt card_index;

    //지금이 카드 인덱스를 앞으로 갈건지 뒤로 갈건지
    private ObscuredBool isPrevious;

    [HideInInspector] public MainServer_Chr mainServer_Chr;
    [HideInInspector] public MainServer mainServer;
    [HideInInspector] public Setting setting;
    [HideInInspector] public MainSound mainSound;
    /// <summary>
    /// The lobby model's Animator. Level_Up fires its Dance trigger, and Animation_End fires
    /// Dance_End and resets its transform.
    /// </summary>
    [HideInInspector] public Animator animator;
    [HideInInspector] public Text level_Text;
    public Text chr_Change_Or_Purchase_Text;
    [HideInInspector] public Text chr_Count_Text;
    /// <summary>
    /// The level-up button image and label. Chr_Detail lights or greys them depending on whether
    /// the card count covers the current level.
    /// </summary>
    [HideInInspector] public Image level_Up_Image;
    [HideInInspector] public Text level_Up_Image_Text;
    [HideInInspector] public Slider slider;
    [HideInInspector] public ParticleSystem level_Up_Particle;
    [HideInInspector] public AudioSource level_Up_Sound;
    public ParticleSystem chr_Purchase_Particle;
    [HideInInspector] public GameObject chr_Purchase_Canvas, chr_Purchase_Parent;
    [HideInInspector] public Text gem_Text, coin_Text;
    [HideInInspector] public GameObject fade_Object;
    /// <summary>
    /// The single-character Shop methods point these at that character's level and count labels in
    /// mainServer_Chr.
    /// </summary>
    [HideInInspector] public Text what_Current_Chr_Level_Text, what_Current_Chr_Count_Text;
    [HideInInspector] public GameObject canvas, canvas_Chr, canvas_Chr_Shop, canvas_Chr_My, canvas_Chr_Info;
    public GameManager gameManager;
    /// <summary>
    /// Animation_End reads moveCheck to decide whether to reset the model pose. Level_Up and
    /// Animation_End toggle root motion on its animator.
    /// </summary>
    [HideInInspector] public LevelMove levelmove;
    /// <summary>
    /// Holds the Public_Info query result. It is assigned only in Awake, so it does not reflect the
    /// Update calls this class makes later. Start reads rows[0].current_character from it.
    /// </summary>
    public JsonData publicTable_Json;
    /// <summary>
    /// The coin and gem purchase buttons. Set_Panrent2 shows both, and Set_Panrent3 hides the coin
    /// button for every offer except -4.
    /// </summary>
    [HideInInspector] public GameObject chr_Shop_Coin, chr_Shop_Gem;
    [HideInInspector] public Text descriptionText;
    [HideInInspector] public Text nickname;
    /// <summary>
    /// Hint arrow. Every Set_Panrent2 call hides it, and so does Player_Set.
    /// </summary>
    public GameObject startarrow;
    public Text chr_Ability;
    public Image gem_image;
    public Text shop_gem_text;
    /// <summary>
    /// Shared builder used by Chr_Detail and Shop_Random. Every block that fills it removes all its
    /// text after reading, so it is empty between uses.
    /// </summary>
    public StringBuilder sb2 = new StringBuilder();
    /// <summary>
    /// Set_Panrent3 chooses among these sprites by card_index, and Set_Panrent2 puts gem_sprite
    /// back.
    /// </summary>
    public Sprite star_sprite, coin_sprite, gem_sprite;
    public ObscuredBool quest_check;
    public Text chr_gem;
    public GameObject chr_gem_image;
    /// <summary>
    /// The selection methods copy this from mainServer_Chr. Chr_Detail raises a stored 0 to 1, and
    /// it stays at 1. An unowned character is therefore treated as level 1 by the labels and by
    /// Level_Up's first check.
    /// </summary>
    public ObscuredInt current_Level;
    /// <summary>
    /// The selected character's card count as read at selection time. Level_Up re-reads the live
    /// count from mainServer_Chr before spending.
    /// </summary>
    private ObscuredInt current_count;
    /// <summary>
    /// Chr_Detail sets this from the stored level before it changes that level for display.
    /// Chr_Change uses it to choose between saving the selection and opening the shop.
    /// </summary>
    private ObscuredBool is_Level_Not_Zero;

    private static Dictionary<string, int> xr;

    #endregion

    /// <summary>
    /// Awake runs before Start, so publicTable_Json and public_inDate are ready when Start restores
    /// the saved character. GetUserInfo and GetPublicContentsByGamerIndate are called synchronously
    /// and their JSON is indexed directly, so "row" and rows[0] must be present.
    /// </summary>
    public void Awake()
    {
        // If the SDK is already initialised, the callback runs at once. Otherwise Initialize is
        // given the callback to run when it finishes.
        if (Backend.IsInitialized)
        {
            backendCallback();
        }
        else
        {
            Backend.Initialize(backendCallback);
        }

        //닉네임 그대로 유지되도록()
        BackendReturnObject bro = Backend.BMember.GetUserInfo();
        if (!bro.IsSuccess())
        {
            gameManager.MoveIntroScene();
        }

        // If GetUserInfo failed, the scene move has been requested, but execution continues and
        // still reads "row" from the failed result.
        inDate = bro.GetReturnValuetoJSON()["row"]["inDate"].ToString();

        // The nickname comes from the same GetUserInfo row as inDate. IsHangul then chooses its
        // font weight.
        nickname.text = bro.GetReturnValuetoJSON()["row"]["nickname"].ToString();

        if (IsHangul(nickname.text))
        {
            nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            nickname.fontStyle = FontStyle.Normal;
        }

        //공용 정보 가져오기
        publicTable_Json = Backend.GameInfo.GetPublicContentsByGamerIndate("Public_Info", inDate).GetReturnValuetoJSON();
        // The public row's inDate is kept so later updates to current_character and
        // character_All_Level target this user's own row.
        public_inDate = publicTable_Json["rows"][0]["inDate"]["S"].ToString();

        // king_knight is the default model, so the first selection method has a non-null
        // current_Chr to hide. Start then replaces it with the saved character.
        current_Chr = king_knight;
        // This is set after the default model so that the first Save_Current_Chr stores whichever
        // character is selected at that moment.
        frist_Check = true;
    }

    /// <summary>
    /// If current_character is not one of the strings "0" to "15", no case matches. The default
    /// king_knight model then stays shown and Chr_Detail does not run, so the detail labels are not
    /// filled.
    /// </summary>
    public void Start()
    {
        // The saved current_character maps to the same indices the Arrow switch uses.
        switch (publicTable_Json["rows"][0]["current_character"]["N"].ToString())
        {
            case "0":
                Black_knight();
                break;
            case "1":
                White_knight();
                break;
            case "2":
                King_knight();
                break;
            case "3":
                King_women_knigh();
                break;
            case "4":
                King_Sentry();
                break;
            case "5":
                Skeleton_king();
                break;
            case "6":
                Skeleton_knight();
                break;
            case "7":
                Skeleton_Sentry();
                break;
            case "8":
                Grand();
                break;
            case "9":
                Skeleton();
                break;
            case "10":
                Merry();
                break;
            case "11":
                Duver();
                break;
            case "12":
                Durabel();
                break;
            case "13":
                King();
                break;
            case "14":
                Queen();
                break;
            case "15":
                Princess();
                break;
        }
    }

    //한글인지 아닌지 폰트변경을 위해 사용
    public bool IsHangul(string input)
    {
        // An empty nickname has no characters, so the loop never runs and false selects the normal
        // font weight. A Latin-only name also returns false.
        foreach (var item in input.ToCharArray())
        {
            // Hangul is reported as OtherLetter. So do other scripts such as CJK, so any such
            // character makes the nickname bold.
            if (char.GetUnicodeCategory(item) == System.Globalization.UnicodeCategory.OtherLetter)
            {
                return true;
            }
        }

        return false;
    }

    //배경음악 멈추는 코루틴 레벨업 할시에만 발생
    private IEnumerator Pause_BackGround_Sound()
    {
        // This coroutine is started only from Level_Up. Animation_End later calls Play on the
        // paused music, but only if it is not playing.
        mainSound.backGoundMusic.Pause();
        // The wait ends 1.2 seconds before the level-up clip finishes. Animation_End then stops
        // the clip and resumes the background music.
        yield return YieldInstructionCache.WaitForSeconds(level_Up_Sound.clip.length - 1.2f);
        Animation_End();
    }

    //레벨업한 캐릭터 변신 풀기
    public void Animation_End()
    {
        // This runs at the end of Pause_BackGround_Sound and also from Chr_Change's shop branch.
        // So any level-up effect still running is ended before the shop opens.
        level_Up_Sound.Stop();

        //배경음악 플레이
        if (!mainSound.backGoundMusic.isPlaying)
        {
            // Play is called only when the music is not already playing, so a second call to
            // Animation_End does not restart it.
            mainSound.backGoundMusic.Play();
        }

        //레벨업한 캐릭터 풀릴때 춤추는 애니매이션이면 멈추기
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("Dance"))
        {
            // Dance_End fires only while the base layer is in the Dance state, which Level_Up
            // enters through its Dance trigger.
            animator.SetTrigger("Dance_End");
        }

        //레벨업 한 알제 도착했을때 위치 원상 복귀
        if (!levelmove.moveCheck)
        {
            // This puts the model back at its fixed lobby pose after the level-up root motion
            // moved it. It only happens when levelmove is not still moving.
            animator.transform.position = new Vector3(0.029f, -0.884f, -0.9724897f);
            animator.transform.rotation = Quaternion.Euler(7.458f, 180, 0);
        }

        // Root motion is switched off in every case. This undoes Level_Up's applyRootMotion = true
        // even when the pose reset above was skipped.
        levelmove.animator.applyRootMotion = false;
    }

    //로비창 진행중 레벨 up시에 실행
    public void Save_Current_Chr()
    {
        // On the first level-up the current character is remembered. Later calls keep that saved
        // object, so Load_Save_Current_Chr restores the character that was shown before any
        // level-ups.
        if (frist_Check)
        {
            save_current_Chr = current_Chr;
        }

        // The stored model is hidden even when it was not just stored. After the first call it may
        // differ from the model now selected.
        save_current_Chr.SetActive(false);
        frist_Check = false;
    }

    //로비창 진행중 레벨 up끝난 뒤 다시 돌아갔을때 실행
    public void Load_Save_Current_Chr()
    {
        // While save_current_Chr is null, for example before any level-up or confirmation, nothing
        // is shown or hidden.
        if (save_current_Chr != null)
        {
            save_current_Chr.SetActive(true);
            // If the player browsed to another character during the level-up, that one is hidden
            // so only the saved character stays visible.
            if (save_current_Chr != current_Chr)
            {
                current_Chr.SetActive(false);
            }
        }
    }

    //이전 버턴
    public void Previous_Arrow()
    {
        // isPrevious is set before Arrow reads it, so it decides the direction of this press only.
        isPrevious = true;
        Arrow();
    }

    //다음 버턴
    public void Next_Arrow()
    {
        isPrevious = false;
        Arrow();
    }

    //이전, 다음 캐릭터 전환 시키는 버턴 

    //콘텐츠들 기존 Parents 리셋
    public void Arrow()
    {
        // The outgoing card goes back to its slot in the content list first, while card_index
        // still holds its old position as the sibling index.
        Set_Panrent2();

        if (isPrevious)
        {
            // The index is clamped to 0..15, which are the sixteen characters in the switch below.
            // Pressing past either end redraws the same character.
            if (card_index > 0)
            {
                card_index--;
            }
        }
        else
        {
            if (card_index < 15)
            {
                card_index++;
            }
        }

        switch (card_index)
        {
            case 0:
                Black_knight();
                break;
            case 1:
                White_knight();
                break;
            case 2:
                King_knight();
                break;
            case 3:
                King_women_knigh();
                break;
            case 4:
                King_Sentry();
                break;
            case 5:
                Skeleton_king();
                break;
            case 6:
                Skeleton_knight();
                break;
            case 7:
                Skeleton_Sentry();
                break;
            case 8:
                Grand();
                break;
            case 9:
                Skeleton();
                break;
            case 10:
                Merry();
                break;
            case 11:
                Duver();
                break;
            case 12:
                Durabel();
                break;
            case 13:
                King();
                break;
            case 14:
                Queen();
                break;
            case 15:
                Princess();
                break;
        }

        // Set_Panrent moves the newly chosen current_Card into the lobby card slot. It calls
        // Set_Panrent2 again first, which briefly puts the new card into the content list at its
        // own index before moving it.
        Set_Panrent();
    }

    //로비창 에서 넘길때 현재 진행중인 캐릭터 정보 표시 
    //캐릭터 레벨,캐릭터 보유 개수, 캐릭터 설명, 캐릭터 구매 또는 캐릭터 변경하기 글씨 띄우기 
    public void Chr_Detail()
    {
        // English text uses the normal weight and every other nation uses bold. This applies to
        // both the purchase/change button and the ability label.
        if (gameManager.nation == "en")
        {
            chr_Change_Or_Purchase_Text.fontStyle = FontStyle.Normal;
            chr_Ability.fontStyle = FontStyle.Normal;
        }
        else
        {
            chr_Change_Or_Purchase_Text.fontStyle = FontStyle.Bold;
            chr_Ability.fontStyle = FontStyle.Bold;
        }

        // A level of 0 means the character is not owned. The button then shows the purchase label,
        // and is_Level_Not_Zero sends Chr_Change to the shop instead of switching to this
        // character.
        if (current_Level == 0)
        {
            // menu is indexed first by an entry number and then by the nation code. Entry 102
            // gives the purchase label and 73 gives the change label.
            chr_Change_Or_Purchase_Text.text = gameManager.menu[102][GameManager.gameManager.nation].ToString();
            // The stored 0 is raised to 1, so the level label, the count denominator, the slider
            // maximum and the ability values all use level 1 for an unowned character.
            current_Level++;
            is_Level_Not_Zero = false;
        }
        else
        {
            chr_Change_Or_Purchase_Text.text = gameManager.menu[73][GameManager.gameManager.nation].ToString();
            is_Level_Not_Zero = true;
        }

        // The level-up button is lit only when the card count reaches the current level, which is
        // the same rule Level_Up checks. For example, level 3 with 3 or more cards is lit, and
        // level 3 with 2 cards is greyed to 0.33 gray.
        if (current_Level <= current_count)
        {
            // The colour comes from mainServer_Stage.whight. It is used for both the image and its
            // label when a level-up is affordable.
            level_Up_Image.color = mainServer_Stage.whight;
            level_Up_Image_Text.color = mainServer_Stage.whight;
        }
        else
        {
            level_Up_Image.color = new Color(0.33f, 0.33f, 0.33f);
            level_Up_Image_Text.color = new Color(0.33f, 0.33f, 0.33f);
        }

        //한글과 영어는 순서가 다르므로 			
        if (gameManager.nation == "en")
        {
            // Only English puts "Lv." before the number. For other nations, menu[74] supplies the
            // text that follows the number.
            sb2.Append("Lv.");
        }

        sb2.Append(current_Level);

        sb2.Append(gameManager.menu[74][gameManager.nation].ToString());

        //Lv.0인 캐릭터의 경우 00/10으로 표기되는것을 방지 
        if (current_Level == 0)
        {
            current_Level--;
        }

        level_Text.text = sb2.ToString();
        // sb2 is one shared builder used by every label. Each block must clear it after reading
        // it, or the next label would start with the previous text.
        sb2.Remove(0, sb2.Length);

        // The count label reads count over level. For example, two cards at level 3 shows "2 / 3",
        // and 3 is also the number of cards the next Level_Up spends.
        sb2.Append(current_count);
        sb2.Append(" / ");
        sb2.Append(current_Level);
        chr_Count_Text.text = sb2.ToString();
        sb2.Remove(0, sb2.Length);

        // The slider fills as count divided by level. When the count is above the level, Unity's
        // Slider clamps the value to its maximum, so the bar shows full.
        slider.maxValue = current_Level;
        slider.value = current_count;

        //캐릭터별 능력치 표기
        switch (card_index)
        {
            // Cases 0 to 9, 11 and 12 show one percentage under menu[75], made of a base of 7, 8
            // or 9 plus the level. For example, base 9 at level 3 shows 12%.
            case 0:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(9 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 1:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(9 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 2:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(8 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 3:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(8 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 4:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(7 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 5:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(9 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 6:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(8 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 7:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(8 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 8:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(7 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 9:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(7 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 10:
                // Merry, index 10, is the only character whose line is a multiplier under menu[77]
                // with no percentage line.
                sb2.Append(gameManager.menu[77][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                // The "#.##" format drops trailing zeros and also any leading zero. At level 1 the
                // value 1.05 + 0.05 = 1.1 prints as "1.1".
                sb2.Append(string.Format("{0:#.##}", 1.05 + current_Level * 0.05f));

                // Non-English text adds menu[134] after the multiplier. The two-line cases 13 to
                // 15 repeat this step.
                if (gameManager.nation != "en")
                {
                    sb2.Append(gameManager.menu[134][gameManager.nation].ToString());
                }

                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 11:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(7 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 12:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(7 + current_Level);
                sb2.Append("%");
                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            // Cases 13 to 15 show two lines. The first is 14 plus twice the level as a percentage,
            // for example 18% at level 2. The second is a multiplier under menu[77] on a new line.
            case 13:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(14 + current_Level * 2);
                sb2.Append("%");
                sb2.Append("\n");
                sb2.Append(gameManager.menu[77][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                // At level 2 the value 1.3 + 0.2 = 1.5 prints as "1.5". A float result such as
                // 1.6000001 is cut to two decimals by the format.
                sb2.Append(string.Format("{0:0.##}", 1.3f + current_Level * 0.1f));

                if (gameManager.nation != "en")
                {
                    sb2.Append(gameManager.menu[134][gameManager.nation].ToString());
                }

                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 14:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(14 + current_Level * 2);
                sb2.Append("%");
                sb2.Append("\n");
                sb2.Append(gameManager.menu[77][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(string.Format("{0:0.##}", 1.3f + current_Level * 0.1f));

                if (gameManager.nation != "en")
                {
                    sb2.Append(gameManager.menu[134][gameManager.nation].ToString());
                }

                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
            case 15:
                sb2.Append(gameManager.menu[75][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(14 + current_Level * 2);
                sb2.Append("%");
                sb2.Append("\n");
                sb2.Append(gameManager.menu[77][GameManager.gameManager.nation].ToString());
                sb2.Append(" ");
                sb2.Append(string.Format("{0:0.##}", 1.3f + current_Level * 0.1f));

                if (gameManager.nation != "en")
                {
                    sb2.Append(gameManager.menu[134][gameManager.nation].ToString());
                }

                chr_Ability.text = sb2.ToString();
                sb2.Remove(0, sb2.Length);
                break;
        }
    }

    //캐릭터 레벨업한 정보 업데이트  
    public void Level_Update()
    {
        // All sixteen level fields are added into one ObscuredInt total. For example, with every
        // character at level 1 the total is 16.
        ObscuredInt totalLevel = mainServer_Chr.black_knight_Level
            + mainServer_Chr.white_knight_Level + mainServer_Chr.king_knight_Level + mainServer_Chr.king_women_knigh_Level
            + mainServer_Chr.king_Sentry_Level + mainServer_Chr.skeleton_king_Level + mainServer_Chr.skeleton_knight_Level
            + mainServer_Chr.skeleton_Sentry_Level + mainServer_Chr.grand_Level + mainServer_Chr.skeleton_Level
            + mainServer_Chr.merry_Level + mainServer_Chr.duver_Level + mainServer_Chr.durabel_Level + mainServer_Chr.king_Level
            + mainServer_Chr.queen_Level + mainServer_Chr.princess_Level;

        //char table의 LEVEL행에 있는 모든 data를 변경

        Dictionary<string, int> level = new Dictionary<string, int>
        {
            {"Black_knight_Level", mainServer_Chr.black_knight_Level},
            {"White_knight_Level", mainServer_Chr.white_knight_Level},
            {"King's_knight_Level", mainServer_Chr.king_knight_Level},
            {"King's_women_knight_Level", mainServer_Chr.king_women_knigh_Level},
            {"King's_Sentry_Level", mainServer_Chr.king_Sentry_Level},
            {"Skeleton_king_Level", mainServer_Chr.skeleton_king_Level},
            {"Skeleton_knight_Level", mainServer_Chr.skeleton_knight_Level},
            {"Skeleton_Sentry_Level", mainServer_Chr.skeleton_Sentry_Level},
            {"Grand_Level", mainServer_Chr.grand_Level},
            {"Skeleton_Level", mainServer_Chr.skeleton_Level},
            {"Merry_Level", mainServer_Chr.merry_Level},
            {"Duver_Level", mainServer_Chr.duver_Level},
            {"Durabel_Level", mainServer_Chr.durabel_Level},
            {"King_Level", mainServer_Chr.king_Level},
            {"Queen_Level", mainServer_Chr.queen_Level},
            {"Princess_Level", mainServer_Chr.princess_Level}
        };

        // The dictionary keys are the column names inside character_Level. The whole map is
        // written, so every character's level is sent with its current value, not only the one
        // just raised.
        Param param = new Param();
        param.Add("character_Level", level);
        // The character row is addressed by mainServer_Chr.inDate2, not by the inDate field of
        // this class.
        Backend.GameInfo.Update("character", mainServer_Chr.inDate2, param);

        Param publicParam2 = new Param();
        // The total of all sixteen levels is published in Public_Info as character_All_Level,
        // alongside the per-character levels saved in the character table.
        publicParam2.Add("character_All_Level", (int) totalLevel);
        Backend.GameInfo.Update("Public_Info", public_inDate, publicParam2);
    }

    //Level up버턴
    public void Level_Up()
    {
        // Any pending Pause_BackGround_Sound from an earlier level-up is cancelled before the
        // affordability check. A coroutine started by name can be stopped by that same name.
        StopCoroutine("Pause_BackGround_Sound");
        // This checks the copy of the count taken when the card was shown. The per-character check
        // below repeats the test against the values just re-read from mainServer_Chr.
        if (current_Level <= current_count)
        {
            // The levels and counts are re-read before spending, so the subtraction works on the
            // current values rather than the ones cached when the card was displayed.
            mainServer_Chr.Level_Read();
            // Levels are read before counts, and the switch below needs both fresh values for its
            // comparison and its subtraction.
            mainServer_Chr.Count_Read();

            switch (card_index)
            {
                case 0:
                    // A level-up costs as many cards as the current level. For example, level 3
                    // with 5 cards leaves 2 cards and becomes level 4. If the count is below the
                    // level, nothing changes, but the saves below still run.
                    if (mainServer_Chr.black_knight >= mainServer_Chr.black_knight_Level)
                    {
                        mainServer_Chr.black_knight -= mainServer_Chr.black_knight_Level;
                        mainServer_Chr.black_knight_Level++;
                    }

                    break;
                case 1:
                    if (mainServer_Chr.white_knight >= mainServer_Chr.white_knight_Level)
                    {
                        mainServer_Chr.white_knight -= mainServer_Chr.white_knight_Level;
                        mainServer_Chr.white_knight_Level++;
                    }

                    break;
                case 2:
                    if (mainServer_Chr.king_knight >= mainServer_Chr.king_knight_Level)
                    {
                        mainServer_Chr.king_knight -= mainServer_Chr.king_knight_Level;
                        mainServer_Chr.king_knight_Level++;
                    }

                    break;
                case 3:
                    if (mainServer_Chr.king_women_knigh >= mainServer_Chr.king_women_knigh_Level)
                    {
                        mainServer_Chr.king_women_knigh -= mainServer_Chr.king_women_knigh_Level;
                        mainServer_Chr.king_women_knigh_Level++;
                    }

                    break;
                case 4:
                    if (mainServer_Chr.king_Sentry >= mainServer_Chr.king_Sentry_Level)
                    {
                        mainServer_Chr.king_Sentry -= mainServer_Chr.king_Sentry_Level;
                        mainServer_Chr.king_Sentry_Level++;
                    }

                    break;
                case 5:
                    if (mainServer_Chr.skeleton_king >= mainServer_Chr.skeleton_king_Level)
                    {
                        mainServer_Chr.skeleton_king -= mainServer_Chr.skeleton_king_Level;
                        mainServer_Chr.skeleton_king_Level++;
                    }

                    break;
                case 6:
                    if (mainServer_Chr.skeleton_knight >= mainServer_Chr.skeleton_knight_Level)
                    {
                        mainServer_Chr.skeleton_knight -= mainServer_Chr.skeleton_knight_Level;
                        mainServer_Chr.skeleton_knight_Level++;
                    }

                    break;
                case 7:
                    if (mainServer_Chr.skeleton_Sentry >= mainServer_Chr.skeleton_Sentry_Level)
                    {
                        mainServer_Chr.skeleton_Sentry -= mainServer_Chr.skeleton_Sentry_Level;
                        mainServer_Chr.skeleton_Sentry_Level++;
                    }

                    break;
                case 8:
                    if (mainServer_Chr.grand >= mainServer_Chr.grand_Level)
                    {
                        mainServer_Chr.grand -= mainServer_Chr.grand_Level;
                        mainServer_Chr.grand_Level++;
                    }

                    break;
                case 9:
                    if (mainServer_Chr.skeleton >= mainServer_Chr.skeleton_Level)
                    {
                        mainServer_Chr.skeleton -= mainServer_Chr.skeleton_Level;
                        mainServer_Chr.skeleton_Level++;
                    }

                    break;
                case 10:
                    if (mainServer_Chr.merry >= mainServer_Chr.merry_Level)
                    {
                        mainServer_Chr.merry -= mainServer_Chr.merry_Level;
                        mainServer_Chr.merry_Level++;
                    }

                    break;
                case 11:
                    if (mainServer_Chr.duver >= mainServer_Chr.duver_Level)
                    {
                        mainServer_Chr.duver -= mainServer_Chr.duver_Level;
                        mainServer_Chr.duver_Level++;
                    }

                    break;
                case 12:
                    if (mainServer_Chr.durabel >= mainServer_Chr.durabel_Level)
                    {
                        mainServer_Chr.durabel -= mainServer_Chr.durabel_Level;
                        mainServer_Chr.durabel_Level++;
                    }

                    break;
                case 13:
                    if (mainServer_Chr.king >= mainServer_Chr.king_Level)
                    {
                        mainServer_Chr.king -= mainServer_Chr.king_Level;
                        mainServer_Chr.king_Level++;
                    }

                    break;
                case 14:
                    if (mainServer_Chr.queen >= mainServer_Chr.queen_Level)
                    {
                        mainServer_Chr.queen -= mainServer_Chr.queen_Level;
                        mainServer_Chr.queen_Level++;
                    }

                    break;
                case 15:
                    if (mainServer_Chr.princess >= mainServer_Chr.princess_Level)
                    {
                        mainServer_Chr.princess -= mainServer_Chr.princess_Level;
                        mainServer_Chr.princess_Level++;
                    }

                    break;
            }

            //level 행 수정
            // The levels (with their published total) and the card counts are written separately, to the
            // "character" and "item" tables. Both must be saved so a refund or a double spend does not appear
            // after a reload.
            Level_Update();

            //character 수정
            Dictionary<string, int> character = new Dictionary<string, int>
            {
                {"Black_knight", mainServer_Chr.black_knight},
                {"White_knight", mainServer_Chr.white_knight},
                {"King's_knight", mainServer_Chr.king_knight},
                {"King's_women_knight", mainServer_Chr.king_women_knigh},
                {"King's_Sentry", mainServer_Chr.king_Sentry},
                {"Skeleton_king", mainServer_Chr.skeleton_king},
                {"Skeleton_knight", mainServer_Chr.skeleton_knight},
                {"Skeleton_Sentry", mainServer_Chr.skeleton_Sentry},
                {"Grand", mainServer_Chr.grand},
                {"Skeleton", mainServer_Chr.skeleton},
                {"Merry", mainServer_Chr.merry},
                {"Duver", mainServer_Chr.duver},
                {"Durabel", mainServer_Chr.durabel},
                {"King", mainServer_Chr.king},
                {"Queen", mainServer_Chr.queen},
                {"Princess", mainServer_Chr.princess}
            };

            Param param2 = new Param();
            param2.Add("character", character);
            // The card counts are saved to the item table's character column, addressed by
            // mainServer_Chr.inDate. This happens after Level_Update has saved the levels and the
            // total.
            Backend.GameInfo.Update("item", mainServer_Chr.inDate, param2);

            // Re-selecting the same character reloads current_Level and current_count and redraws
            // the details with the new values.
            switch (card_index)
            {
                case 0:
                    Black_knight();
                    break;
                case 1:
                    White_knight();
                    break;
                case 2:
                    King_knight();
                    break;
                case 3:
                    King_women_knigh();
                    break;
                case 4:
                    King_Sentry();
                    break;
                case 5:
                    Skeleton_king();
                    break;
                case 6:
                    Skeleton_knight();
                    break;
                case 7:
                    Skeleton_Sentry();
                    break;
                case 8:
                    Grand();
                    break;
                case 9:
                    Skeleton();
                    break;
                case 10:
                    Merry();
                    break;
                case 11:
                    Duver();
                    break;
                case 12:
                    Durabel();
                    break;
                case 13:
                    King();
                    break;
                case 14:
                    Queen();
                    break;
                case 15:
                    Princess();
                    break;
            }

            //로비창 캐릭터 업데이트
            mainServer_Chr.Chr_Text_Update();
            // mainServer_Chr refreshes its own lobby labels after its level and count fields were
            // changed above.
            mainServer_Chr.Count_Text_Update();

            // Root motion lets the Dance animation move the model. Animation_End switches it off
            // again and, unless levelmove is still moving, snaps the model back to its lobby pose.
            levelmove.animator.applyRootMotion = true;
            level_Up_Particle.Play();

            // The level-up sound plays only when setting.SfxSetting() returns 0. The coroutine
            // below still runs either way and pauses the background music.
            if (setting.SfxSetting() == 0)
            {
                level_Up_Sound.Play();
            }

            // The coroutine is started by its string name so the
            // StopCoroutine("Pause_BackGround_Sound") at the top can cancel a run still pending
            // from an earlier level-up.
            StartCoroutine("Pause_BackGround_Sound");
            // The Dance trigger starts the animation that Animation_End ends with Dance_End.
            animator.SetTrigger("Dance");
        }
    }

    //참여 버턴
    public void Chr_Change()
    {
        //캐릭터 전환 확인 팝업창
        if (is_Level_Not_Zero)
        {
            Param param = new Param();
            // card_index is stored in Public_Info as current_character, which Start reads back as
            // a string on the next launch.
            param.Add("current_character", card_index);
            // Public_Info is addressed by the public_inDate read in Awake, so only this user's row
            // changes.
            Backend.GameInfo.Update("Public_Info", public_inDate, param);
            // The confirmed model becomes the one Load_Save_Current_Chr restores after later
            // level-ups.
            save_current_Chr = current_Chr;

            // The confirmation popup shows menu[177] after the save request has been sent.
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = gameManager.menu[177][GameManager.gameManager.nation].ToString();
        }
        else //캐릭터 상점 전환
        {
            // Any level-up effect still running is ended before the shop opens. This stops the
            // clip and plays the background music if it is not playing.
            Animation_End();

            // The current card returns to the content list before the Shop method replaces
            // current_Card and moves its own card into the popup.
            Set_Panrent2();
            canvas.SetActive(true);
            canvas_Chr.SetActive(true);
            canvas_Chr_Shop.SetActive(true);
            canvas_Chr_My.SetActive(false);
            canvas_Chr_Info.SetActive(false);

            // Indices 13 to 15 open the random package offer through Shop_Random, not their own
            // Shop methods.
            switch (card_index)
            {
                case 0:
                    Shop_Black_knight();
                    break;
                case 1:
                    Shop_White_knight();
                    break;
                case 2:
                    Shop_King_knight();
                    break;
                case 3:
                    Shop_King_women_knigh();
                    break;
                case 4:
                    Shop_King_Sentry();
                    break;
                case 5:
                    Shop_Skeleton_king();
                    break;
                case 6:
                    Shop_Skeleton_knight();
                    break;
                case 7:
                    Shop_Skeleton_Sentry();
                    break;
                case 8:
                    Shop_Grand();
                    break;
                case 9:
                    Shop_Skeleton();
                    break;
                case 10:
                    Shop_Merry();
                    break;
                case 11:
                    Shop_Duver();
                    break;
                case 12:
                    Shop_Durabel();
                    break;
                case 13:
                    Shop_Random();
                    break;
                case 14:
                    Shop_Random();
                    break;
                case 15:
                    Shop_Random();
                    break;
            }
        }
    }

    //펑펑 멈추기
    public void Particle_Stop()
    {
        // Clear also removes particles already emitted, so the burst disappears at once instead of
        // playing out.
        chr_Purchase_Particle.Stop();
        chr_Purchase_Particle.Clear();
    }

    public void Player_Set()
    {
        // This acts only while the hint arrow is active in the hierarchy. It then hides the arrow
        // and stores chr0 = 1 in PlayerPrefs.
        if (startarrow.activeInHierarchy)
        {
            startarrow.SetActive(false);
            PlayerPrefs.SetInt("chr0", 1);
        }
    }

    /// <summary>
    /// Puts current_Card into the lobby card slot and closes the purchase popup and fade that
    /// Set_Panrent3 opens. Arrow calls this after a new character has been chosen.
    /// </summary>
    public void Set_Panrent()
    {
        //구매상점, 진행완료 창 닫기
        fade_Object.SetActive(false);
        chr_Purchase_Canvas.SetActive(false);
        //콠텐츠들 기존 Parents 리셋
        Set_Panrent2();

        current_Card.transform.SetParent(card_Parent.transform);
        // The lobby slot uses a fixed local position and a scale smaller than the list scale that
        // Set_Panrent2 applies.
        current_Card.transform.localPosition = new Vector3(395.8706f, 351f);
        current_Card.transform.localScale = new Vector3(0.9720021f, 0.7344548f, 0.8902506f);

        // This shows the "chr" notice once per device. A missing key reads as 0, and the key is
        // then set to 1.
        if (PlayerPrefs.GetInt("chr") == 0)
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = gameManager.menu[176][GameManager.gameManager.nation].ToString();
            PlayerPrefs.SetInt("chr", 1);
        }

        #region //캐릭터 전환했을때 상점 구매가격 표시

        // Indices 13 to 15 have no gem price in the switch below, so the gem icon is hidden for
        // them.
        if (card_index > 12)
        {
            chr_gem_image.SetActive(false);
        }
        else
        {
            chr_gem_image.SetActive(true);
        }

        // The lobby gem label shows the same gem prices the Shop methods write for indices 0 to
        // 12. For example, index 0 shows 300 and index 4 shows 100.
        switch (card_index)
        {
            case 0:
                chr_gem.text = "300";
                break; //"Black_knight",
            case 1:
                chr_gem.text = "300";
                break; //"White_knight",
            case 2:
                chr_gem.text = "200";
                break; //"King's_knight",
            case 3:
                chr_gem.text = "200";
                break; //"King's_women_knight",
            case 4:
                chr_gem.text = "100";
                break; //"King's_Sentry",
            case 5:
                chr_gem.text = "300";
                break; //"Skeleton_king",
            case 6:
                chr_gem.text = "200";
                break; //"Skeleton_knight",
            case 7:
                chr_gem.text = "200";
                break; //"Skeleton_Sentry",
            case 8:
                chr_gem.text = "100";
                break; //"Grand",  
            case 9:
                chr_gem.text = "100";
                break; //"Skeleton",
            case 10:
                chr_gem.text = "100";
                break; //"Merry",
            case 11:
                chr_gem.text = "100";
                break; //"Duver",
            case 12:
                chr_gem.text = "100";
                break; //"Durabel",
        }

        #endregion
    }

    //확인창 컨텐츠들 기존 Parents리셋
    public void Set_Panrent2()
    {
        // Undoes what Set_Panrent and Set_Panrent3 did. The card returns to its list, both price
        // buttons and the gem button position go back to their defaults, and the purchase
        // particles are cleared. The arrow is hidden even when current_Card is null.
        startarrow.SetActive(false);
        if (current_Card != null)
        {
            chr_Shop_Coin.SetActive(true);
            chr_Shop_Gem.SetActive(true);
            descriptionText.gameObject.SetActive(false);
            // The description is hidden and its size reset to 45. Only Shop_Random,
            // Shop_Random_normal and the two set methods show it again.
            descriptionText.fontSize = 45;

            // Package entries use negative indices: -1 and -2 for the sets, -3 for the random
            // package and -4 for the normal random card. These go back under content_Parent2. Note
            // that SetSiblingIndex with a negative value is applied as given.
            if (0 > card_index)
            {
                #region 패키지 상품 구현에 사용

                // Package cards are deactivated when they leave the popup. Character cards stay
                // active in their list.
                set1_Card.SetActive(false);
                set2_Card.SetActive(false);
                random_Card.SetActive(false);
                current_Card.transform.SetParent(content_Parent2.transform);
                current_Card.transform.SetSiblingIndex(card_index);

                #endregion
            }
            else
            {
                current_Card.transform.SetParent(content_Parent.transform);
                // For characters the card index is also the sibling position, so card 0 goes back
                // to the top of content_Parent.
                current_Card.transform.SetSiblingIndex(card_index);
            }

            RectTransform rtf3 = (RectTransform) chr_Shop_Gem.transform;
            // This is the gem button position used when both buttons show. Set_Panrent3 and the
            // package methods move it to x = -123 when the coin button is hidden.
            rtf3.anchoredPosition3D = new Vector3(-358.8103f, -111.5477f, 19.67266f);

            current_Card.transform.localPosition = new Vector3(0, 0, 0);
            current_Card.transform.localScale = new Vector3(1.107148f, 0.8365758f, 1.014024f);

            chr_Purchase_Particle.Stop();
            chr_Purchase_Particle.Clear();

            // The black knight labels are switched back on here because Shop_Black_knight disables
            // their Text components. The other Shop methods deactivate their label objects
            // instead.
            mainServer_Chr.black_knight_Lv_Text.enabled = true;
            mainServer_Chr.black_knight_Count_Text.enabled = true;
            mainServer_Chr.CheckZero();

            // The gem sprite is restored because Set_Panrent3 may have switched it to the star or
            // coin sprite.
            gem_image.sprite = gem_sprite;
        }
    }

    /// <summary>
    /// Moves current_Card into the purchase popup and turns on the popup, the fade and the
    /// particles. Callers must set current_Card and card_index first, because the sprite and button
    /// layout depend on card_index.
    /// </summary>
    public void Set_Panrent3()
    {
        current_Card.transform.SetParent(chr_Purchase_Parent.transform);
        current_Card.transform.localPosition = new Vector3(-159.71f, 306f, -159f);
        current_Card.transform.localScale = new Vector3(0.8512596f, 0.6432204f, 0.7796634f);
        chr_Purchase_Canvas.SetActive(true);
        fade_Object.SetActive(true);
        chr_Purchase_Particle.Play();
        // Only this placement resets rotation. The other Set_Panrent methods set position and
        // scale only.
        current_Card.transform.localRotation = Quaternion.Euler(0, 0, 0);

        //gem 팔때, star팔때 구매 이미지 조정        
        if (card_index != -4)
        {
            RectTransform rtf3 = (RectTransform) chr_Shop_Gem.transform;
            rtf3.anchoredPosition3D = new Vector3(-123f, -111.5477f, -21.6f);
            chr_Shop_Coin.SetActive(false);
            // Index 14 shows the star sprite and -3 the coin sprite. Every other gem-only offer
            // keeps the gem sprite.
            if (card_index == 14)
            {
                gem_image.sprite = star_sprite;
            }
            else if (card_index == -3)
            {
                gem_image.sprite = coin_sprite;
            }
            else
            {
                gem_image.sprite = gem_sprite;
            }
        }
        else
        {
            chr_Shop_Coin.SetActive(true);
        }

        // When the gift-box flag is set, the layout is reset and rebuilt once. The flag is cleared
        // first so the recursive call runs only once. The -3 offer is excluded because Shop_Random
        // handles this case itself.
        if (mainServer.gift_Box_Check2 && card_index != -3)
        {
            mainServer.gift_Box_Check2 = false;
            Set_Panrent2();
            Set_Panrent3();
        }
    }

    /// <summary>
    /// Reached from the shop or from Chr_Change on an unowned character at indices 13 to 15. It
    /// replaces current_Card with random_Card, so Chr_Change has already returned the previous card
    /// through Set_Panrent2.
    /// </summary>
    public void Shop_Random()
    {
        //확정 캐릭터 설명
        sb2.Append("[");
        // The description reads as menu[70] in brackets followed by menu[0]. It is built in the
        // shared sb2, which is cleared afterwards.
        sb2.Append(gameManager.menu[70][GameManager.gameManager.nation].ToString());
        sb2.Append("] ");
        sb2.Append(gameManager.menu[0][GameManager.gameManager.nation].ToString());
        descriptionText.text = sb2.ToString();
        sb2.Remove(0, sb2.Length);
        descriptionText.gameObject.SetActive(true);

        random_Card.SetActive(true);
        current_Card = random_Card;
        // -3 marks the random package. Set_Panrent3 uses this value to choose the coin sprite.
        card_index = -3;

        Set_Panrent3();

        // The 5400 price is written after Set_Panrent3, which sets only layout and sprite.
        // Set_Panrent3 has already chosen the coin sprite for -3.
        gem_Text.text = "5400";

        chr_Shop_Coin.SetActive(false);
        RectTransform rtf3 = (RectTransform) chr_Shop_Gem.transform;
        rtf3.anchoredPosition3D = new Vector3(-123f, -111.5477f, -21.6f);
        
        // The flag is cleared before the recursive call, so Shop_Random rebuilds itself at most
        // once.
        if (mainServer.gift_Box_Check2)
        {
            mainServer.gift_Box_Check2 = false;
            Set_Panrent2();
            Shop_Random();
        }
    }

    public void Shop_Random_normal()
    {
        //확정 캐릭터 설명
        descriptionText.text = GameManager.gameManager.menu[0][GameManager.gameManager.nation].ToString();
        descriptionText.gameObject.SetActive(true);

        random_Card2.SetActive(true);
        current_Card = random_Card2;
        // -4 is the only offer Set_Panrent3 shows with both the coin and the gem buttons, priced
        // 180 gems or 5400 coins.
        card_index = -4;

        Set_Panrent3();

        // Both prices are written after Set_Panrent3. For -4, Set_Panrent3 turns the coin button
        // on and leaves the gem button where Set_Panrent2 last placed it.
        gem_Text.text = "180";
        coin_Text.text = "5400";
    }

    public void Shop_Set1()
    {
        descriptionText.text = GameManager.gameManager.menu[1][GameManager.gameManager.nation].ToString();
        descriptionText.gameObject.SetActive(true);
        set1_Card.SetActive(true);
        current_Card = set1_Card;
        // The set packages use card_index -1 and -2, which Set_Panrent2 later returns under
        // content_Parent2. They are gem-only offers priced 880 and 720.
        card_index = -1;
        Set_Panrent3();
        gem_Text.text = "880";
        chr_Shop_Coin.SetActive(false);

        RectTransform rtf3 = (RectTransform) chr_Shop_Gem.transform;
        rtf3.anchoredPosition3D = new Vector3(-123f, -111.5477f, -21.6f);
    }

    public void Shop_Set2()
    {
        descriptionText.text = GameManager.gameManager.menu[136][GameManager.gameManager.nation].ToString();
        descriptionText.gameObject.SetActive(true);
        set2_Card.SetActive(true);
        current_Card = set2_Card;
        card_index = -2;
        Set_Panrent3();
        gem_Text.text = "720";
        chr_Shop_Coin.SetActive(false);

        RectTransform rtf3 = (RectTransform) chr_Shop_Gem.transform;
        rtf3.anchoredPosition3D = new Vector3(-123f, -111.5477f, -21.6f);
    }

    /// <summary>
    /// Each character offer records that character's lobby labels, opens the popup with card_index
    /// already set, and writes the prices. In every offer that writes both prices, the coin price
    /// is thirty times the gem price, for example 300 gems and 9000 coins.
    /// </summary>
    public void Shop_Black_knight()
    {
        current_Card = black_knight_Card;
        card_index = 0;
        what_Current_Chr_Level_Text = mainServer_Chr.black_knight_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.black_knight_Count_Text;
        Set_Panrent3();
        gem_Text.text = "300";
        coin_Text.text = "9000";

        // While the card is in the popup, its image takes mainServer_Chr.normal and its back takes
        // that character's group colour.
        mainServer_Chr.black_knight_Image.color = mainServer_Chr.normal;
        mainServer_Chr.black_knight_Back_Image.color = mainServer_Chr.back_knight;
        // Only this offer disables the Text components. Set_Panrent2 switches them back on
        // explicitly.
        mainServer_Chr.black_knight_Lv_Text.enabled = false;
        mainServer_Chr.black_knight_Count_Text.enabled = false;
    }

    public void Shop_White_knight()
    {
        current_Card = white_knight_Card;
        card_index = 1;
        what_Current_Chr_Level_Text = mainServer_Chr.white_knight_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.white_knight_Count_Text;
        Set_Panrent3();
        gem_Text.text = "300";
        coin_Text.text = "9000";

        // From this offer on, the lobby labels are hidden by deactivating their GameObjects rather
        // than their Text components.
        mainServer_Chr.white_knight_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.white_knight_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.white_knight_Image.color = mainServer_Chr.normal;
        mainServer_Chr.white_knight_Back_Image.color = mainServer_Chr.back_knight;
    }

    public void Shop_King_knight()
    {
        current_Card = king_knight_Card;
        card_index = 2;
        what_Current_Chr_Level_Text = mainServer_Chr.king_knight_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.king_knight_Count_Text;
        Set_Panrent3();
        gem_Text.text = "200";
        coin_Text.text = "6000";

        mainServer_Chr.king_knight_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.king_knight_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.king_knight_Image.color = mainServer_Chr.normal;
        mainServer_Chr.king_knight_Back_Image.color = mainServer_Chr.back_knight;
    }

    public void Shop_King_women_knigh()
    {
        current_Card = king_women_knigh_Card;
        card_index = 3;
        what_Current_Chr_Level_Text = mainServer_Chr.king_women_knigh_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.king_women_knigh_Count_Text;
        Set_Panrent3();
        gem_Text.text = "200";
        coin_Text.text = "6000";

        mainServer_Chr.king_women_knigh_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.king_women_knigh_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.king_women_knigh_Image.color = mainServer_Chr.normal;
        mainServer_Chr.king_women_knigh_Back_Image.color = mainServer_Chr.back_knight;
    }

    public void Shop_King_Sentry()
    {
        current_Card = king_Sentry_Card;
        card_index = 4;
        what_Current_Chr_Level_Text = mainServer_Chr.king_Sentry_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.king_Sentry_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.king_Sentry_Image.color = mainServer_Chr.normal;
        mainServer_Chr.king_Sentry_Back_Image.color = mainServer_Chr.back_knight;
        mainServer_Chr.king_Sentry_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.king_Sentry_Count_Text.gameObject.SetActive(false);
    }

    /// <summary>
    /// Back colours follow the character groups. Indices 0 to 4 use back_knight, 5 to 9
    /// back_skeleton, 10 to 12 back_home and 13 to 15 back_king.
    /// </summary>
    public void Shop_Skeleton_king()
    {
        current_Card = skeleton_king_Card;
        card_index = 5;
        what_Current_Chr_Level_Text = mainServer_Chr.skeleton_king_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.skeleton_king_Count_Text;
        Set_Panrent3();
        gem_Text.text = "300";
        coin_Text.text = "9000";

        mainServer_Chr.skeleton_king_Image.color = mainServer_Chr.normal;
        mainServer_Chr.skeleton_king_Back_Image.color = mainServer_Chr.back_skeleton;
        mainServer_Chr.skeleton_king_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_king_Count_Text.gameObject.SetActive(false);
    }

    public void Shop_Skeleton_knight()
    {
        current_Card = skeleton_knight_Card;
        card_index = 6;
        what_Current_Chr_Level_Text = mainServer_Chr.skeleton_knight_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.skeleton_knight_Count_Text;
        Set_Panrent3();
        gem_Text.text = "200";
        coin_Text.text = "6000";

        mainServer_Chr.skeleton_knight_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_knight_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_knight_Image.color = mainServer_Chr.normal;
        mainServer_Chr.skeleton_knight_Back_Image.color = mainServer_Chr.back_skeleton;
    }

    public void Shop_Skeleton_Sentry()
    {
        current_Card = skeleton_Sentry_Card;
        card_index = 7;
        what_Current_Chr_Level_Text = mainServer_Chr.skeleton_Sentry_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.skeleton_Sentry_Count_Text;
        Set_Panrent3();
        gem_Text.text = "200";
        coin_Text.text = "6000";

        mainServer_Chr.skeleton_Sentry_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_Sentry_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_Sentry_Image.color = mainServer_Chr.normal;
        mainServer_Chr.skeleton_Sentry_Back_Image.color = mainServer_Chr.back_skeleton;
    }

    public void Shop_Grand()
    {
        current_Card = grand_Card;
        card_index = 8;
        what_Current_Chr_Level_Text = mainServer_Chr.grand_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.grand_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.grand_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.grand_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.grand_Image.color = mainServer_Chr.normal;
        mainServer_Chr.grand_Back_Image.color = mainServer_Chr.back_skeleton;
    }

    public void Shop_Skeleton()
    {
        current_Card = skeleton_Card;
        card_index = 9;
        what_Current_Chr_Level_Text = mainServer_Chr.skeleton_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.skeleton_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.skeleton_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.skeleton_Image.color = mainServer_Chr.normal;
        mainServer_Chr.skeleton_Back_Image.color = mainServer_Chr.back_skeleton;
    }

    public void Shop_Merry()
    {
        current_Card = merry_Card;
        card_index = 10;
        what_Current_Chr_Level_Text = mainServer_Chr.merry_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.merry_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.merry_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.merry_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.merry_Image.color = mainServer_Chr.normal;
        mainServer_Chr.merry_Back_Image.color = mainServer_Chr.back_home;
    }

    public void Shop_Duver()
    {
        current_Card = duver_Card;
        card_index = 11;
        what_Current_Chr_Level_Text = mainServer_Chr.duver_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.duver_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.duver_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.duver_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.duver_Image.color = mainServer_Chr.normal;
        mainServer_Chr.duver_Back_Image.color = mainServer_Chr.back_home;
    }

    public void Shop_Durabel()
    {
        current_Card = durabel_Card;
        card_index = 12;
        what_Current_Chr_Level_Text = mainServer_Chr.durabel_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.durabel_Count_Text;
        Set_Panrent3();
        gem_Text.text = "100";
        coin_Text.text = "3000";

        mainServer_Chr.durabel_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.durabel_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.durabel_Image.color = mainServer_Chr.normal;
        mainServer_Chr.durabel_Back_Image.color = mainServer_Chr.back_home;
    }

    public void Shop_King()
    {
        current_Card = king_Card;
        card_index = 13;
        what_Current_Chr_Level_Text = mainServer_Chr.king_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.king_Count_Text;
        Set_Panrent3();

        mainServer_Chr.king_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.king_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.king_Image.color = mainServer_Chr.normal;
        mainServer_Chr.king_Back_Image.color = mainServer_Chr.back_king;
    }

    public void Shop_Queen()
    {
        current_Card = queen_Card;
        card_index = 14;
        what_Current_Chr_Level_Text = mainServer_Chr.queen_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.queen_Count_Text;
        Set_Panrent3();
        // Index 14 makes Set_Panrent3 show the star sprite, so this price of 50 appears beside a
        // star, not a gem.
        gem_Text.text = "50";

        mainServer_Chr.queen_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.queen_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.queen_Image.color = mainServer_Chr.normal;
        mainServer_Chr.queen_Back_Image.color = mainServer_Chr.back_king;
    }

    public void Shop_Princess()
    {
        current_Card = princess_Card;
        card_index = 15;
        what_Current_Chr_Level_Text = mainServer_Chr.princess_Lv_Text;
        what_Current_Chr_Count_Text = mainServer_Chr.princess_Count_Text;
        Set_Panrent3();

        mainServer_Chr.princess_Lv_Text.gameObject.SetActive(false);
        mainServer_Chr.princess_Count_Text.gameObject.SetActive(false);
        mainServer_Chr.princess_Image.color = mainServer_Chr.normal;
        mainServer_Chr.princess_Back_Image.color = mainServer_Chr.back_king;
    }

    public void Black_knight()
    {
        // The previous model is hidden before current_Chr is replaced, so only one lobby model
        // stays active.
        current_Chr.SetActive(false);
        black_knight.SetActive(true);
        current_Chr = black_knight;

        current_Card = black_knight_Card;
        card_index = 0;
        current_Level = mainServer_Chr.black_knight_Level;
        current_count = mainServer_Chr.black_knight;
        // current_Level and current_count must be set before Chr_Detail runs, because it reads
        // both values to build the labels and the slider.
        Chr_Detail();
    }

    /// <summary>
    /// Same steps as Black_knight with index 1. The index written here is what Chr_Detail, Level_Up
    /// and Chr_Change later switch on.
    /// </summary>
    public void White_knight()
    {
        current_Chr.SetActive(false);
        white_knight.SetActive(true);
        current_Chr = white_knight;

        current_Card = white_knight_Card;
        card_index = 1;
        current_Level = mainServer_Chr.white_knight_Level;
        current_count = mainServer_Chr.white_knight;
        Chr_Detail();
    }

    public void King_knight()
    {
        current_Chr.SetActive(false);
        king_knight.SetActive(true);
        current_Chr = king_knight;

        current_Card = king_knight_Card;
        card_index = 2;
        current_Level = mainServer_Chr.king_knight_Level;
        current_count = mainServer_Chr.king_knight;
        Chr_Detail();
    }

    public void King_women_knigh()
    {
        current_Chr.SetActive(false);
        king_women_knigh.SetActive(true);
        current_Chr = king_women_knigh;

        current_Card = king_women_knigh_Card;
        card_index = 3;
        current_Level = mainServer_Chr.king_women_knigh_Level;
        current_count = mainServer_Chr.king_women_knigh;
        Chr_Detail();
    }

    public void King_Sentry()
    {
        current_Chr.SetActive(false);
        king_Sentry.SetActive(true);
        current_Chr = king_Sentry;

        current_Card = king_Sentry_Card;
        card_index = 4;
        current_Level = mainServer_Chr.king_Sentry_Level;
        current_count = mainServer_Chr.king_Sentry;
        Chr_Detail();
    }

    public void Skeleton_king()
    {
        current_Chr.SetActive(false);
        skeleton_king.SetActive(true);
        current_Chr = skeleton_king;

        current_Card = skeleton_king_Card;
        card_index = 5;
        current_Level = mainServer_Chr.skeleton_king_Level;
        current_count = mainServer_Chr.skeleton_king;
        Chr_Detail();
    }

    public void Skeleton_knight()
    {
        current_Chr.SetActive(false);
        skeleton_knight.SetActive(true);
        current_Chr = skeleton_knight;

        current_Card = skeleton_knight_Card;
        card_index = 6;
        current_Level = mainServer_Chr.skeleton_knight_Level;
        current_count = mainServer_Chr.skeleton_knight;
        Chr_Detail();
    }

    public void Skeleton_Sentry()
    {
        current_Chr.SetActive(false);
        skeleton_Sentry.SetActive(true);
        current_Chr = skeleton_Sentry;

        current_Card = skeleton_Sentry_Card;
        card_index = 7;
        current_Level = mainServer_Chr.skeleton_Sentry_Level;
        current_count = mainServer_Chr.skeleton_Sentry;
        Chr_Detail();
    }

    public void Grand()
    {
        current_Chr.SetActive(false);
        grand.SetActive(true);
        current_Chr = grand;

        current_Card = grand_Card;
        card_index = 8;
        current_Level = mainServer_Chr.grand_Level;
        current_count = mainServer_Chr.grand;
        Chr_Detail();
    }

    public void Skeleton()
    {
        current_Chr.SetActive(false);
        skeleton.SetActive(true);
        current_Chr = skeleton;

        current_Card = skeleton_Card;
        card_index = 9;
        current_Level = mainServer_Chr.skeleton_Level;
        current_count = mainServer_Chr.skeleton;
        Chr_Detail();
    }

    /// <summary>
    /// Index 10 selects the multiplier-only ability line in Chr_Detail.
    /// </summary>
    public void Merry()
    {
        current_Chr.SetActive(false);
        merry.SetActive(true);
        current_Chr = merry;

        current_Card = merry_Card;
        card_index = 10;
        current_Level = mainServer_Chr.merry_Level;
        current_count = mainServer_Chr.merry;
        Chr_Detail();
    }

    public void Duver()
    {
        current_Chr.SetActive(false);
        duver.SetActive(true);
        current_Chr = duver;

        current_Card = duver_Card;
        card_index = 11;
        current_Level = mainServer_Chr.duver_Level;
        current_count = mainServer_Chr.duver;
        Chr_Detail();
    }

    public void Durabel()
    {
        current_Chr.SetActive(false);
        durabel.SetActive(true);
        current_Chr = durabel;

        current_Card = durabel_Card;
        card_index = 12;
        current_Level = mainServer_Chr.durabel_Level;
        current_count = mainServer_Chr.durabel;
        Chr_Detail();
    }

    /// <summary>
    /// Index 13 starts the group whose ability text has two lines in Chr_Detail and whose unowned
    /// purchase goes to Shop_Random.
    /// </summary>
    public void King()
    {
        current_Chr.SetActive(false);
        king.SetActive(true);
        current_Chr = king;

        current_Card = king_Card;
        card_index = 13;
        current_Level = mainServer_Chr.king_Level;
        current_count = mainServer_Chr.king;
        Chr_Detail();
    }

    public void Queen()
    {
        current_Chr.SetActive(false);
        queen.SetActive(true);
        current_Chr = queen;

        current_Card = queen_Card;
        card_index = 14;
        current_Level = mainServer_Chr.queen_Level;
        current_count = mainServer_Chr.queen;
        Chr_Detail();
    }

    public void Princess()
    {
        current_Chr.SetActive(false);
        princess.SetActive(true);
        current_Chr = princess;

        current_Card = princess_Card;
        card_index = 15;
        current_Level = mainServer_Chr.princess_Level;
        current_count = mainServer_Chr.princess;
        Chr_Detail();
    }

    public void backendCallback()
    {
        // Awake may call this either directly or as the Initialize callback. Only a failed
        // initialisation takes the player back to the intro scene.
        if (Backend.IsInitialized)
        {
        }
        else
        {
            gameManager.MoveIntroScene();
        }
    }
}

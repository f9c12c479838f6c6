/*
 * Drives a leaderboard screen. Each public Rank_ method selects one tab, either the overall level
 * or a stage. It recolours that tab, fills the player's own statistics from JSON held by
 * mainServer_Chr and mainServer, and sets currrent_rank_uuid before calling Rank_Set. Rank_Set
 * asks the BackEnd rank API for the player's own rank and for the board rows, keeps the board
 * response in dd, and passes its totalCount to Rank_Initialization, which hides the old podium
 * characters, blanks unused slots and calls Rank_1_Load through Rank_10_Load in order. The
 * selected tab's widgets stay in current_Outline, current_Inline and current_Text, so the next
 * switch can grey them and the load methods can tell whether a stage is shown. A StringBuilder
 * owned by mainServer_Chr is shared for every formatted string and is emptied after each use.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

/// <summary>
/// The text, image and server references below are used without null checks, so all of them must be
/// assigned before Start runs. The podium character fields are the only references the class tests
/// for null.
/// </summary>
public class RankController : MonoBehaviour
{
    /// <summary>
    /// Holds the character GameObjects for the podium. The loaders for places 1 to 3 switch one of
    /// them on per row, using the row's extraData value.
    /// </summary>
    [HideInInspector] public Rank_Animation rank_Animation;
    /// <summary>
    /// Read only in Rank_All_Level, through main_Server_Chr_Select.publicTable_Json, to fill
    /// bestTime for the overall tab.
    /// </summary>
    [HideInInspector] public MainServer mainServer;
    /// <summary>
    /// Supplies the highlight colours color_Innder_On and whight, plus the per-stage best time
    /// texts that the stage tabs copy from.
    /// </summary>
    [HideInInspector] public MainServer_Stage mainServer_Stage;
    /// <summary>
    /// Supplies the character JSON used for the challenge and success counts. Its sb builder is
    /// shared with every formatting step in this class.
    /// </summary>
    [HideInInspector] public MainServer_Chr mainServer_Chr;

    //--------전체 랭크 참조 변수 시작--------//
    [HideInInspector] public Text rank_TEXT;
    /// <summary>
    /// On the overall tab this shows character_All_Level from the public table. On a stage tab it
    /// shows eight characters cut from that stage's best time text, or "00:00:00" when no best time
    /// is recorded.
    /// </summary>
    [HideInInspector] public Text bestTime;
    /// <summary>
    /// Both count texts are written from JSON and then parsed back as floats to compute
    /// success_Probability. Their text must therefore hold plain numbers.
    /// </summary>
    [HideInInspector] public Text challenge_Count;
    [HideInInspector] public Text success_Count;
    /// <summary>
    /// Written as the success ratio times 100 with two decimals plus "%".
    /// </summary>
    [HideInInspector] public Text success_Probability;

    /// <summary>
    /// The overall tab's outline, inline and text widgets. Start makes them the current tab before
    /// anything is greyed.
    /// </summary>
    [HideInInspector] public Image Hp_Outline;
    [HideInInspector] public Image Hp_Inline;

    [HideInInspector] public Text Hp_Text;

    /// <summary>
    /// Each stage tab is an outline image, an inline image and a text. They are recoloured together
    /// when the tab is selected and greyed together through current_* when another tab is selected.
    /// </summary>
    [HideInInspector] public Image stage1_Outline;
    [HideInInspector] public Image stage1_Inline;

    [HideInInspector] public Text stage1_Text;

    [HideInInspector] public Image stage2_Outline;
    [HideInInspector] public Image stage2_Inline;

    [HideInInspector] public Text stage2_Text;

    [HideInInspector] public Image stage3_Outline;
    [HideInInspector] public Image stage3_Inline;

    [HideInInspector] public Text stage3_Text;

    [HideInInspector] public Image stage4_Outline;
    [HideInInspector] public Image stage4_Inline;

    [HideInInspector] public Text stage4_Text;

    [HideInInspector] public Image stage5_Outline;
    [HideInInspector] public Image stage5_Inline;

    [HideInInspector] public Text stage5_Text;

    [HideInInspector] public Image stage6_Outline;
    [HideInInspector] public Image stage6_Inline;

    [HideInInspector] public Text stage6_Text;

    [HideInInspector] public Image stage7_Outline;
    [HideInInspector] public Image stage7_Inline;

    [HideInInspector] public Text stage7_Text;

    [HideInInspector] public Image stage8_Outline;
    [HideInInspector] public Image stage8_Inline;

    [HideInInspector] public Text stage8_Text;

    public Image stage9_Outline;
    public Image stage9_Inline;

    public Text stage9_Text;

    public Image stage10_Outline;
    public Image stage10_Inline;

    public Text stage10_Text;

    public Image stage11_Outline;
    public Image stage11_Inline;

    public Text stage11_Text;

    /// <summary>
    /// The widgets of the tab that is lit now. Current_Off greys exactly these. Comparing
    /// current_Text with Hp_Text is how the loaders choose between raw scores and time formatting.
    /// </summary>
    private Image current_Outline;
    private Image current_Inline;

    private Text current_Text;

    /// <summary>
    /// Ten nickname and score pairs, one per board slot. Slots 1 to 3 also have a podium character
    /// and a second nickname copy. Slots 4 to 10 also have a rank number text.
    /// </summary>
    [HideInInspector] public Text rank_1_nickname;
    [HideInInspector] public Text rank_1_score;

    [HideInInspector] public Text rank_2_nickname;
    [HideInInspector] public Text rank_2_score;

    [HideInInspector] public Text rank_3_nickname;
    [HideInInspector] public Text rank_3_score;

    [HideInInspector] public Text rank_4_nickname;
    [HideInInspector] public Text rank_4_score;

    [HideInInspector] public Text rank_5_nickname;
    [HideInInspector] public Text rank_5_score;

    [HideInInspector] public Text rank_6_nickname;
    [HideInInspector] public Text rank_6_score;

    [HideInInspector] public Text rank_7_nickname;
    [HideInInspector] public Text rank_7_score;

    [HideInInspector] public Text rank_8_nickname;
    [HideInInspector] public Text rank_8_score;

    [HideInInspector] public Text rank_9_nickname;
    [HideInInspector] public Text rank_9_score;

    [HideInInspector] public Text rank_10_nickname;
    [HideInInspector] public Text rank_10_score;

    /// <summary>
    /// The board id passed to both Rank_Set calls. Each tab method assigns it just before calling
    /// Rank_Set, so it always matches the lit tab.
    /// </summary>
    private ObscuredString currrent_rank_uuid;

    /// <summary>
    /// Rank numbers for slots 4 to 10, taken from each row's "rank" field. Podium slots have no
    /// such text.
    /// </summary>
    [HideInInspector] public Text rank_4;
    [HideInInspector] public Text rank_5;
    [HideInInspector] public Text rank_6;
    [HideInInspector] public Text rank_7;
    [HideInInspector] public Text rank_8;
    [HideInInspector] public Text rank_9;
    [HideInInspector] public Text rank_10;

    /// <summary>
    /// The podium character object switched on for places 1, 2 and 3. Each is kept so the next
    /// Rank_Initialization can switch it off and set it to null before new rows load.
    /// </summary>
    [SerializeField] private GameObject current_rank_chr_1, current_rank_chr_2, current_rank_chr_3;

    /// <summary>
    /// These mirror the podium nicknames. When a podium slot has no row they are cleared to an
    /// empty string, while the main nickname shows "x".
    /// </summary>
    [HideInInspector] public Text rank_1_nickname_UpPoistion;
    [HideInInspector] public Text rank_2_nickname_UpPoistion;
    [HideInInspector] public Text rank_3_nickname_UpPoistion;
    
    /// <summary>
    /// The last board response from GetRankByUuid. Rank_Set assigns it before Rank_Initialization
    /// runs, and every loader indexes its rows, so the loaders depend on that order.
    /// </summary>
    public BackendReturnObject dd;
    
    //--------전체 랭크 참조 변수 끝--------//
    private Color outline_Color_On = new Color(156 / 255f, 145 / 255f, 131 / 255f);
    /// <summary>
    /// Each colour channel is a byte value divided by 255f, which gives Unity's 0 to 1 range. The
    /// Off colours are applied by Current_Off. The On inline and text colours come from
    /// mainServer_Stage instead.
    /// </summary>
    private Color outline_Color_Off = new Color(62f / 255f, 58f / 255f, 52f / 255f);
    private Color inline_Color_Off = new Color(23 / 255f, 22 / 255f, 21 / 255f);
    private Color text_Color_Off = new Color(85 / 255f, 85 / 255f, 85 / 255f);

    /// <summary>
    /// Seeds current_* with the overall tab first, because Rank_All_Level calls Current_Off, which
    /// dereferences those fields. Without this the first call would hit null references.
    /// </summary>
    private void Start()
    {
        current_Outline = Hp_Outline;
        current_Inline = Hp_Inline;
        current_Text = Hp_Text;

        // Opens the screen on the overall board, which also runs the first server query.
        Rank_All_Level();
    }
    /// <summary>
    /// Returns true at the first character whose Unicode category is OtherLetter. That category
    /// covers Hangul syllables but also other scripts such as CJK ideographs and kana. Latin
    /// letters, digits and punctuation do not match, and an empty string returns false. The loaders
    /// use the result to bold a nickname.
    /// </summary>
    public bool IsHangul(string input)
    {
        char[] a = input.ToCharArray();

        foreach (char ch in a)
        {
            if (char.GetUnicodeCategory(ch) == System.Globalization.UnicodeCategory.OtherLetter)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Fills podium place 1 from rows[0] of dd. Values sit under a type key: "S" for the nickname,
    /// "N" for numbers. The caller only invokes this when totalCount is at least 1.
    /// </summary>
    private void Rank_1_Load()
    {
        rank_1_nickname.text = dd.GetReturnValuetoJSON()["rows"][0]["nickname"]["S"].ToString();
        if (IsHangul(rank_1_nickname.text))
        {
            rank_1_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_1_nickname.fontStyle = FontStyle.Normal;
        }
        // The raised copy of the nickname is set from the main text, so both show the same name.
        rank_1_nickname_UpPoistion.text = rank_1_nickname.text;
        // extraData is kept as a string because the switch below matches it against the texts "0"
        // to "15".
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // A stage tab is lit whenever current_Text is not Hp_Text. In that case the score is read
        // as seconds and shown as a time; on the overall tab the raw score text is shown.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            // InvariantCulture makes "." the decimal separator whatever the device locale is.
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][0]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            // Example with score 125.5: (int)f is 125, and the integer division 125 / 60 gives 2
            // minutes, which is written as "02".
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            // Seconds are the whole part minus the minutes: 125 - 2*60 = 5, written as "05".
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            // The fraction 0.5 formats as ".50000", and Substring(1) drops the dot. The full
            // result is "02:05:50000". A whole score such as 60.0 formats as ".00000" and so gives
            // "00000".
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_1_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            // Empties the shared builder so the next formatted string starts clean.
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_1_score.text = dd.GetReturnValuetoJSON()["rows"][0]["score"]["N"].ToString();
        }

        // Each extraData value picks one character object from rank_Animation and records it in
        // current_rank_chr_1. The podium can then be cleared on the next board load.
        switch (extra)
        {
            case "0":
                rank_Animation.black_knight.SetActive(true);
                current_rank_chr_1 = rank_Animation.black_knight;
                break;
            case "1":
                rank_Animation.white_knight.SetActive(true);
                current_rank_chr_1 = rank_Animation.white_knight;
                break;
            case "2":
                rank_Animation.king_knight.SetActive(true);
                current_rank_chr_1 = rank_Animation.king_knight;
                break;
            case "3":
                rank_Animation.king_women_knigh.SetActive(true);
                current_rank_chr_1 = rank_Animation.king_women_knigh;
                break;
            case "4":
                rank_Animation.king_Sentry.SetActive(true);
                current_rank_chr_1 = rank_Animation.king_Sentry;
                break;
            case "5":
                rank_Animation.skeleton_king.SetActive(true);
                current_rank_chr_1 = rank_Animation.skeleton_king;
                break;
            case "6":
                rank_Animation.skeleton_knight.SetActive(true);
                current_rank_chr_1 = rank_Animation.skeleton_knight;
                break;
            case "7":
                rank_Animation.skeleton_Sentry.SetActive(true);
                current_rank_chr_1 = rank_Animation.skeleton_Sentry;
                break;
            case "8":
                rank_Animation.grand.SetActive(true);
                current_rank_chr_1 = rank_Animation.grand;
                break;
            case "9":
                rank_Animation.skeleton.SetActive(true);
                current_rank_chr_1 = rank_Animation.skeleton;
                break;
            case "10":
                rank_Animation.merry.SetActive(true);
                current_rank_chr_1 = rank_Animation.merry;
                break;
            case "11":
                rank_Animation.duver.SetActive(true);
                current_rank_chr_1 = rank_Animation.duver;
                break;
            case "12":
                rank_Animation.durabel.SetActive(true);
                current_rank_chr_1 = rank_Animation.durabel;
                break;
            case "13":
                rank_Animation.king.SetActive(true);
                current_rank_chr_1 = rank_Animation.king;
                break;
            case "14":
                rank_Animation.queen.SetActive(true);
                current_rank_chr_1 = rank_Animation.queen;
                break;          
            case "15":
                rank_Animation.princess.SetActive(true);
                current_rank_chr_1 = rank_Animation.princess;
                break;
        }
        // Switches on the recorded object again, so whatever the switch stored is visible.
        current_rank_chr_1.SetActive(true);
    }
    /// <summary>
    /// Same steps as place 1, applied to rows[1], with the second set of character objects.
    /// </summary>
    private void Rank_2_Load()
    {
        rank_2_nickname.text = dd.GetReturnValuetoJSON()["rows"][1]["nickname"]["S"].ToString();
        if (IsHangul(rank_2_nickname.text))
        {
            rank_2_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_2_nickname.fontStyle = FontStyle.Normal;
        }
        // Keeps the raised name in step with the main name for place 2.
        rank_2_nickname_UpPoistion.text = rank_2_nickname.text;
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][1]["extraData"]["N"].ToString();
        // The score format again depends on whether the overall tab is lit. Stage scores become
        // minutes, seconds and a five-digit fraction.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][1]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_2_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_2_score.text = dd.GetReturnValuetoJSON()["rows"][1]["score"]["N"].ToString();
        }
        // Separate _2 objects let place 1 and place 2 show the same character type at once without
        // sharing one GameObject.
        switch (extra)
        {
            case "0":
                rank_Animation.black_knight_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.black_knight_2;
                break;
            case "1":
                rank_Animation.white_knight_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.white_knight_2;
                break;
            case "2":
                rank_Animation.king_knight_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.king_knight_2;
                break;
            case "3":
                rank_Animation.king_women_knigh_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.king_women_knigh_2;
                break;
            case "4":
                rank_Animation.king_Sentry_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.king_Sentry_2;
                break;
            case "5":
                rank_Animation.skeleton_king_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.skeleton_king_2;
                break;
            case "6":
                rank_Animation.skeleton_knight_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.skeleton_knight_2;
                break;
            case "7":
                rank_Animation.skeleton_Sentry_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.skeleton_Sentry_2;
                break;
            case "8":
                rank_Animation.grand_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.grand_2;
                break;
            case "9":
                rank_Animation.skeleton_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.skeleton_2;
                break;
            case "10":
                rank_Animation.merry_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.merry_2;
                break;
            case "11":
                rank_Animation.duver_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.duver_2;
                break;
            case "12":
                rank_Animation.durabel_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.durabel_2;
                break;
            case "13":
                rank_Animation.king_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.king_2;
                break;
            case "14":
                rank_Animation.queen_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.queen_2;
                break;
            case "15":
                rank_Animation.princess_2.SetActive(true);
                current_rank_chr_2 = rank_Animation.princess_2;
                break;
        }
        current_rank_chr_2.SetActive(true);
    }
    /// <summary>
    /// Same steps as places 1 and 2, applied to rows[2], using the _3 character objects and the
    /// third raised name.
    /// </summary>
    private void Rank_3_Load()
    {
        rank_3_nickname.text = dd.GetReturnValuetoJSON()["rows"][2]["nickname"]["S"].ToString();
        if (IsHangul(rank_3_nickname.text))
        {
            rank_3_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_3_nickname.fontStyle = FontStyle.Normal;
        }
        rank_3_nickname_UpPoistion.text = rank_3_nickname.text;
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][2]["extraData"]["N"].ToString();
        // Builds the third-place time in the shared builder and clears it afterwards.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][2]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_3_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_3_score.text = dd.GetReturnValuetoJSON()["rows"][2]["score"]["N"].ToString();
        }
        // Matches extraData "0" to "15" to a _3 character and records it in current_rank_chr_3.
        switch (extra)
        {
            case "0":
                rank_Animation.black_knight_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.black_knight_3;
                break;
            case "1":
                rank_Animation.white_knight_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.white_knight_3;
                break;
            case "2":
                rank_Animation.king_knight_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.king_knight_3;
                break;
            case "3":
                rank_Animation.king_women_knigh_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.king_women_knigh_3;
                break;
            case "4":
                rank_Animation.king_Sentry_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.king_Sentry_3;
                break;
            case "5":
                rank_Animation.skeleton_king_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.skeleton_king_3;
                break;
            case "6":
                rank_Animation.skeleton_knight_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.skeleton_knight_3;
                break;
            case "7":
                rank_Animation.skeleton_Sentry_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.skeleton_Sentry_3;
                break;
            case "8":
                rank_Animation.grand_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.grand_3;
                break;
            case "9":
                rank_Animation.skeleton_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.skeleton_3;
                break;
            case "10":
                rank_Animation.merry_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.merry_3;
                break;
            case "11":
                rank_Animation.duver_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.duver_3;
                break;
            case "12":
                rank_Animation.durabel_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.durabel_3;
                break;
            case "13":
                rank_Animation.king_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.king_3;
                break;
            case "14":
                rank_Animation.queen_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.queen_3;
                break;
            case "15":
                rank_Animation.princess_3.SetActive(true);
                current_rank_chr_3 = rank_Animation.princess_3;
                break;
        }
        current_rank_chr_3.SetActive(true);
    }
    /// <summary>
    /// Fills slot 4 from rows[3]. Unlike the podium loaders it shows no character and no raised
    /// name. It also sets the server's rank number for the row.
    /// </summary>
    private void Rank_4_Load()
    {
        rank_4_nickname.text = dd.GetReturnValuetoJSON()["rows"][3]["nickname"]["S"].ToString();
        if (IsHangul(rank_4_nickname.text))
        {
            rank_4_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_4_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // The score uses the same time formatting as the podium when a stage tab is lit.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][3]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_4_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_4_score.text = dd.GetReturnValuetoJSON()["rows"][3]["score"]["N"].ToString();
        }
        // The rank number comes from the row itself rather than from the slot position.
        rank_4.text = dd.GetReturnValuetoJSON()["rows"][3]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills slot 5 from rows[4]: nickname with bold check, score, and rank number.
    /// </summary>
    private void Rank_5_Load()
    {
        rank_5_nickname.text = dd.GetReturnValuetoJSON()["rows"][4]["nickname"]["S"].ToString();
        if (IsHangul(rank_5_nickname.text))
        {
            rank_5_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_5_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // The time text is built in the shared builder, which is emptied before returning.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][4]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_5_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_5_score.text = dd.GetReturnValuetoJSON()["rows"][4]["score"]["N"].ToString();
        }
        // Writes the row's own rank value into the slot 5 rank text.
        rank_5.text = dd.GetReturnValuetoJSON()["rows"][4]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills slot 6 from rows[5] in the same way as slots 4 and 5.
    /// </summary>
    private void Rank_6_Load()
    {
        rank_6_nickname.text = dd.GetReturnValuetoJSON()["rows"][5]["nickname"]["S"].ToString();
        if (IsHangul(rank_6_nickname.text))
        {
            rank_6_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_6_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // Stage boards show the score as time; the overall board shows it raw.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][5]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_6_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_6_score.text = dd.GetReturnValuetoJSON()["rows"][5]["score"]["N"].ToString();
        }
        // Slot 6's rank text comes from the row's "rank" field.
        rank_6.text = dd.GetReturnValuetoJSON()["rows"][5]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills slot 7 from rows[6]. It only runs when totalCount is above 6.
    /// </summary>
    private void Rank_7_Load()
    {
        rank_7_nickname.text = dd.GetReturnValuetoJSON()["rows"][6]["nickname"]["S"].ToString();
        if (IsHangul(rank_7_nickname.text))
        {
            rank_7_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_7_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // Same score branch, with the shared builder cleared after use.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][6]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_7_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_7_score.text = dd.GetReturnValuetoJSON()["rows"][6]["score"]["N"].ToString();
        }
        // Slot 7's rank number is written from rows[6].
        rank_7.text = dd.GetReturnValuetoJSON()["rows"][6]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills slot 8 from rows[7]. It only runs when totalCount is above 7.
    /// </summary>
    private void Rank_8_Load()
    {
        rank_8_nickname.text = dd.GetReturnValuetoJSON()["rows"][7]["nickname"]["S"].ToString();
        if (IsHangul(rank_8_nickname.text))
        {
            rank_8_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_8_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // Formats the slot 8 score as a time on stage tabs.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][7]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_8_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_8_score.text = dd.GetReturnValuetoJSON()["rows"][7]["score"]["N"].ToString();
        }
        // Slot 8's rank number is written from rows[7].
        rank_8.text = dd.GetReturnValuetoJSON()["rows"][7]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills slot 9 from rows[8]. It only runs when totalCount is above 8.
    /// </summary>
    private void Rank_9_Load()
    {
        rank_9_nickname.text = dd.GetReturnValuetoJSON()["rows"][8]["nickname"]["S"].ToString();
        if (IsHangul(rank_9_nickname.text))
        {
            rank_9_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_9_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // Same time formatting as the other slots, using the shared builder.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][8]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_9_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_9_score.text = dd.GetReturnValuetoJSON()["rows"][8]["score"]["N"].ToString();
        }
        // Slot 9's rank number is written from rows[8].
        rank_9.text = dd.GetReturnValuetoJSON()["rows"][8]["rank"]["N"].ToString();
    }
    /// <summary>
    /// Fills the last slot from rows[9]. It only runs when totalCount is above 9. Rows past the
    /// tenth are never read.
    /// </summary>
    private void Rank_10_Load()
    {
        rank_10_nickname.text = dd.GetReturnValuetoJSON()["rows"][9]["nickname"]["S"].ToString();
        if (IsHangul(rank_10_nickname.text))
        {
            rank_10_nickname.fontStyle = FontStyle.Bold;
        }
        else
        {
            rank_10_nickname.fontStyle = FontStyle.Normal;
        }
        ObscuredString extra = dd.GetReturnValuetoJSON()["rows"][0]["extraData"]["N"].ToString();
        // Same score branch for the tenth slot.
        if (current_Text != Hp_Text)
        {
            Text rankscore = null;
            ObscuredFloat f = float.Parse(dd.GetReturnValuetoJSON()["rows"][9]["score"]["N"].ToString(), CultureInfo.InvariantCulture);
            ObscuredFloat bestM = (int)f / 60;
            mainServer_Chr.sb.Append(string.Format("{0:00}", bestM));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:00}", (int)f - (bestM * 60)));
            mainServer_Chr.sb.Append(":");
            mainServer_Chr.sb.Append(string.Format("{0:#.00000}", (f - (int)f)).Substring(1));
            rankscore = rank_10_score;
            rankscore.text = mainServer_Chr.sb.ToString();
            mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        }
        else
        {
            rank_10_score.text = dd.GetReturnValuetoJSON()["rows"][9]["score"]["N"].ToString();
        }
        // Slot 10's rank number is written from rows[9].
        rank_10.text = dd.GetReturnValuetoJSON()["rows"][9]["rank"]["N"].ToString();
    }

    /// <summary>
    /// Resets the board view and then loads as many slots as totalCount allows, up to ten. It must
    /// run after dd holds the new response, because the loaders read dd directly.
    /// </summary>
    private void Rank_Initialization(ObscuredInt totalCount)
    {
        // The previous board's podium characters are switched off and forgotten first. Otherwise
        // the characters from the last board would stay visible next to the new ones.
        if(current_rank_chr_3 != null)
        {
            current_rank_chr_3.SetActive(false);
            current_rank_chr_3 = null;
        }
        if (current_rank_chr_2 != null)
        {
            current_rank_chr_2.SetActive(false);
            current_rank_chr_2 = null;
        }
        if (current_rank_chr_1 != null)
        {
            current_rank_chr_1.SetActive(false);
            current_rank_chr_1 = null;
        }
        // Slots 4 to 10 go back to normal weight here. Each loader then sets bold again only for
        // nicknames with OtherLetter characters.
        rank_4_nickname.fontStyle = FontStyle.Normal;
        rank_5_nickname.fontStyle = FontStyle.Normal;
        rank_6_nickname.fontStyle = FontStyle.Normal;
        rank_7_nickname.fontStyle = FontStyle.Normal;
        rank_8_nickname.fontStyle = FontStyle.Normal;
        rank_9_nickname.fontStyle = FontStyle.Normal;
        rank_10_nickname.fontStyle = FontStyle.Normal;
        // The nested checks blank every slot numbered above totalCount. Example: with totalCount
        // 3, the checks for 10 down to 4 all pass, so slots 4 to 10 get "-", "x" and "-". The
        // check for fewer than 3 fails, so the podium is left for the loaders.
        if (totalCount < 10)
        {
            rank_10.text = "-";
            rank_10_nickname.text = "x";
            rank_10_score.text = "-";
            if (totalCount < 9)
            {
                rank_9.text = "-";
                rank_9_nickname.text = "x";
                rank_9_score.text = "-";
                if (totalCount < 8)
                {
                    rank_8.text = "-";
                    rank_8_nickname.text = "x";
                    rank_8_score.text = "-";
                    if (totalCount < 7)
                    {
                        rank_7.text = "-";
                        rank_7_nickname.text = "x";
                        rank_7_score.text = "-";
                        if (totalCount < 6)
                        {
                            rank_6.text = "-";
                            rank_6_nickname.text = "x";
                            rank_6_score.text = "-";
                            if (totalCount < 5)
                            {
                                rank_5.text = "-";
                                rank_5_nickname.text = "x";
                                rank_5_score.text = "-";
                                if (totalCount < 4)
                                {
                                    rank_4.text = "-";
                                    rank_4_nickname.text = "x";
                                    rank_4_score.text = "-";
                                    if (totalCount < 3)
                                    {
                                        rank_3_nickname.text = "x";
                                        rank_3_score.text = "-";
                                        // An empty slot clears its raised name to an empty string
                                        // rather than showing "x".
                                        rank_3_nickname_UpPoistion.text=string.Empty;
                                        if (totalCount < 2)
                                        {
                                            rank_2_nickname.text = "x";
                                            rank_2_score.text = "-";
                                            rank_2_nickname_UpPoistion.text = string.Empty;
                                            if (totalCount < 1)
                                            {
                                                rank_1_nickname.text = "x";
                                                rank_1_score.text = "-";
                                                rank_1_nickname_UpPoistion.text = string.Empty;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Loads slots in rank order while totalCount allows. Example: with totalCount 3,
        // Rank_1_Load to Rank_3_Load run and the chain stops. A count above 10 still loads only
        // ten slots. A count of 0 loads nothing.
        if(totalCount > 0)
        {
            Rank_1_Load();
            if (totalCount > 1)
            {
                Rank_2_Load();
                if (totalCount > 2)
                {
                    Rank_3_Load();
                    if (totalCount > 3)
                    {
                        Rank_4_Load();
                        if (totalCount > 4)
                        {
                            Rank_5_Load();
                            if (totalCount > 5)
                            {
                                Rank_6_Load();
                                if (totalCount > 6)
                                {
                                    Rank_7_Load();
                                    if (totalCount > 7)
                                    {
                                        Rank_8_Load();
                                        if (totalCount > 8)
                                        {
                                            Rank_9_Load();
                                            if (totalCount > 9)
                                            {
                                                Rank_10_Load();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Queries the rank table named by currrent_rank_uuid. Both calls return their result directly,
    /// so the UI is filled in the same frame the tab is selected.
    /// </summary>
    private void Rank_Set()
    {
        // Asks for the player's own entry on this board. Its rows[0] rank fills rank_TEXT, and "-"
        // is shown if the call fails.
        BackendReturnObject GetRank = Backend.Rank.GetMyRank(currrent_rank_uuid, 0);
        if (GetRank.IsSuccess())
        {
            rank_TEXT.text = GetRank.GetReturnValuetoJSON()["rows"][0]["rank"]["N"].ToString();
        }
        else
        {
            rank_TEXT.text = "-";
        }

        // Stores the board response in dd for the loaders to read.
        dd = Backend.Rank.GetRankByUuid(currrent_rank_uuid);
        // A failed call counts as zero rows, so Rank_Initialization blanks every slot and loads
        // nothing.
        ObscuredInt totalCount = dd.IsSuccess() ? int.Parse(dd.GetReturnValuetoJSON()["totalCount"].ToString()) : 0;
        Rank_Initialization(totalCount);
    }

    // ------------------------------------------- Rank ------------------------------------------- //

    private void Current_Off()
    {
        // Greys whichever tab is lit now. Each tab method calls this before reassigning current_*,
        // so the old tab goes dark before the new one lights.
        current_Outline.color = outline_Color_Off;
        current_Inline.color = inline_Color_Off;
        current_Text.color = text_Color_Off;
    }

    /// <summary>
    /// Selects the overall tab. It fills counts and probability from the character row, lights the
    /// Hp widgets, shows the overall level value and loads the overall board.
    /// </summary>
    public void Rank_All_Level()
    {
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["Success_count"]["N"].ToString();
        // The ratio is parsed back from the texts just written. Example: 3 successes out of 12
        // challenges gives 3 / 12 * 100 = 25, shown as "25.00%".
        ObscuredFloat a = float.Parse(success_Count.text)/ float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        // The shared builder is emptied so the next formatted text does not carry this percentage.
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);

        // When called from Start, current_* already point at the Hp widgets. They are greyed here
        // and lit again just below.
        Current_Off();

        Hp_Outline.color = outline_Color_On;
        Hp_Inline.color = mainServer_Stage.color_Innder_On;
        Hp_Text.color = mainServer_Stage.whight;

        // From here on current_Text equals Hp_Text, so the loaders show raw scores for this board.
        current_Outline = Hp_Outline;
        current_Inline = Hp_Inline;
        current_Text = Hp_Text;

        // This label shows the character_All_Level value from the public table, not a time.
        bestTime.text = mainServer.main_Server_Chr_Select.publicTable_Json["rows"][0]["character_All_Level"]["N"].ToString();
        // The board id must be set before Rank_Set, which reads it for both queries.
        currrent_rank_uuid = "550126e0-3d8e-11e9-a6a9-674ce047f81a";

        Rank_Set();
    }
    /// <summary>
    /// Selects the first stage tab. Each stage tab method follows the same order: grey the old tab,
    /// light this one, record it as current, fill the statistics, set the board id, then query.
    /// </summary>
    public void Rank_Stage1()
    {
        Current_Off();

        stage1_Outline.color = outline_Color_On;
        stage1_Inline.color = mainServer_Stage.color_Innder_On;
        stage1_Text.color = mainServer_Stage.whight;

        current_Outline = stage1_Outline;
        current_Inline = stage1_Inline;
        current_Text = stage1_Text;

        // "BEST TIME" marks a stage with no recorded time. Otherwise eight characters starting at
        // index 10 are copied, which throws ArgumentOutOfRangeException if the text is shorter
        // than 18 characters.
        if (mainServer_Stage.stage1_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage1_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Stage counts sit in the first element of challenge_success_count, under keys with the
        // s1_10 prefix for this tab.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s1_10_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s1_10_success_Count"]["N"].ToString();

        // Same ratio as the overall tab, formatted to two decimals and a percent sign through the
        // shared builder.
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);

        // Board id for this stage, used by both rank queries in Rank_Set.
        currrent_rank_uuid = "e8e31cc0-3d10-11e9-81a9-73a64b99d99e";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 2 in the same order as stage 1, using the stage2 widgets and best time
    /// text.
    /// </summary>
    public void Rank_Stage2()
    {
        Current_Off();

        stage2_Outline.color = outline_Color_On;
        stage2_Inline.color = mainServer_Stage.color_Innder_On;
        stage2_Text.color = mainServer_Stage.whight;

        current_Outline = stage2_Outline;
        current_Inline = stage2_Inline;
        current_Text = stage2_Text;

        // A recorded best time is cut to its eight characters starting at index 10. The
        // placeholder shows as "00:00:00".
        if (mainServer_Stage.stage2_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage2_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts come from the s11_20 keys of the first challenge_success_count element.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s11_20_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s11_20_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // The board id is set last, just before the query that uses it.
        currrent_rank_uuid = "f1188d80-3d10-11e9-a6a9-674ce047f81a";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 3: recolour, record as current, statistics, then the board query.
    /// </summary>
    public void Rank_Stage3()
    {
        Current_Off();

        stage3_Outline.color = outline_Color_On;
        stage3_Inline.color = mainServer_Stage.color_Innder_On;
        stage3_Text.color = mainServer_Stage.whight;

        current_Outline = stage3_Outline;
        current_Inline = stage3_Inline;
        current_Text = stage3_Text;

        // The same best time rule as the other stages, read from stage3_BestTime.
        if (mainServer_Stage.stage3_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage3_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s21_30 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s21_30_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s21_30_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for this tab. Rank_Set reads it straight away.
        currrent_rank_uuid = "0d30a160-3d11-11e9-a6a9-674ce047f81a";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 4 with the stage4 widgets.
    /// </summary>
    public void Rank_Stage4()
    {
        Current_Off();

        stage4_Outline.color = outline_Color_On;
        stage4_Inline.color = mainServer_Stage.color_Innder_On;
        stage4_Text.color = mainServer_Stage.whight;

        current_Outline = stage4_Outline;
        current_Inline = stage4_Inline;
        current_Text = stage4_Text;

        // Copies eight characters of stage4_BestTime unless it still shows the placeholder.
        if (mainServer_Stage.stage4_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage4_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s31_40 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s31_40_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s31_40_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 4.
        currrent_rank_uuid = "dd366a20-3d11-11e9-81a9-73a64b99d99e";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 5. Because current_Text becomes stage5_Text, the loaders format scores as
    /// times.
    /// </summary>
    public void Rank_Stage5()
    {
        Current_Off();

        stage5_Outline.color = outline_Color_On;
        stage5_Inline.color = mainServer_Stage.color_Innder_On;
        stage5_Text.color = mainServer_Stage.whight;

        current_Outline = stage5_Outline;
        current_Inline = stage5_Inline;
        current_Text = stage5_Text;
        // Uses the stage5_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage5_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage5_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s41_50 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s41_50_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s41_50_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 5, set just before Rank_Set.
        currrent_rank_uuid = "ecdf0d10-3d11-11e9-81a9-73a64b99d99e";
        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 6 with the stage6 widgets.
    /// </summary>
    public void Rank_Stage6()
    {
        Current_Off();

        stage6_Outline.color = outline_Color_On;
        stage6_Inline.color = mainServer_Stage.color_Innder_On;
        stage6_Text.color = mainServer_Stage.whight;

        current_Outline = stage6_Outline;
        current_Inline = stage6_Inline;
        current_Text = stage6_Text;
        // Uses the stage6_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage6_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage6_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s51_60 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s51_60_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s51_60_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 6.
        currrent_rank_uuid = "0170b4e0-3d12-11e9-a6a9-674ce047f81a";
        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 7 with the stage7 widgets.
    /// </summary>
    public void Rank_Stage7()
    {
        Current_Off();

        stage7_Outline.color = outline_Color_On;
        stage7_Inline.color = mainServer_Stage.color_Innder_On;
        stage7_Text.color = mainServer_Stage.whight;

        current_Outline = stage7_Outline;
        current_Inline = stage7_Inline;
        current_Text = stage7_Text;

        // Uses the stage7_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage7_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage7_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s61_70 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s61_70_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s61_70_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 7.
        currrent_rank_uuid = "0f8bda00-3d12-11e9-81a9-73a64b99d99e";
        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 8 with the stage8 widgets.
    /// </summary>
    public void Rank_Stage8()
    {
        Current_Off();

        stage8_Outline.color = outline_Color_On;
        stage8_Inline.color = mainServer_Stage.color_Innder_On;
        stage8_Text.color = mainServer_Stage.whight;

        current_Outline = stage8_Outline;
        current_Inline = stage8_Inline;
        current_Text = stage8_Text;

        // Uses the stage8_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage8_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage8_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s71_80 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s71_80_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s71_80_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 8.
        currrent_rank_uuid = "f8462180-3e8c-11e9-a6a9-674ce047f81a";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 9. Its widgets are Inspector-visible public fields, unlike tabs 1 to 8.
    /// </summary>
    public void Rank_Stage9()
    {
        Current_Off();

        stage9_Outline.color = outline_Color_On;
        stage9_Inline.color = mainServer_Stage.color_Innder_On;
        stage9_Text.color = mainServer_Stage.whight;

        current_Outline = stage9_Outline;
        current_Inline = stage9_Inline;
        current_Text = stage9_Text;

        // Uses the stage9_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage9_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage9_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s81_90 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s81_90_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s81_90_success_Count"]["N"].ToString();

        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);
        // Board id for stage tab 9.
        currrent_rank_uuid = "45407a70-3d12-11e9-81a9-73a64b99d99e";

        Rank_Set();
    }
    /// <summary>
    /// Selects stage tab 10 with the stage10 widgets.
    /// </summary>
    public void Rank_Stage10()
    {
        Current_Off();

        stage10_Outline.color = outline_Color_On;
        stage10_Inline.color = mainServer_Stage.color_Innder_On;
        stage10_Text.color = mainServer_Stage.whight;

        current_Outline = stage10_Outline;
        current_Inline = stage10_Inline;
        current_Text = stage10_Text;

        // Uses the stage10_BestTime text with the same placeholder check and cut.
        if (mainServer_Stage.stage10_BestTime.text != "BEST TIME")
        {
            bestTime.text = mainServer_Stage.stage10_BestTime.text.Substring(10, 8);
        }
        else
        {
            bestTime.text = "00:00:00";
        }
        // Counts use the s91_100 keys.
        challenge_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s91_100_challenge_Count"]["N"].ToString();
        success_Count.text = mainServer_Chr.character["rows"][0]["challenge_success_count"][0]["s91_100_success_Count"]["N"].ToString();
        ObscuredFloat a = float.Parse(success_Count.text) / float.Parse(challenge_Count.text) * 100f;
        mainServer_Chr.sb.Append(a.ToString("F2"));
        mainServer_Chr.sb.Append("%");
        success_Probability.text = mainServer_Chr.sb.ToString();
        mainServer_Chr.sb.Remove(0, mainServer_Chr.sb.Length);

        // Board id for stage tab 10. Rank_Set, called next, queries both the player's rank and the
        // board rows with it.
        currrent_rank_uuid = "56798160-3d12-11e9-81a9-73a64b99d99e";

        Rank_Set();
    }
    // ------------------------------------------- Rank ------------------------------------------- //
}

/*
 * Loads the player's item, character, public and quest rows from the Backend game-data service
 * when the stage starts. It then keeps shields, stars, hearts, coins, floor and challenge records
 * in step between on-screen text and those rows. Awake reaches Awake_Function through
 * backendCallback. That call fills the cached JSON fields and the inDate row keys that almost
 * every other method reads, so it has to finish first. During play, small methods change one
 * counter and write that field back with Backend.GameInfo.Update. At stage end, BestTimeSet
 * (second pass), the reward-doubling animation and Stage_End_Update turn the clear time and floor
 * into coin rewards and challenge records. Text is built through the shared StringBuilder field,
 * which each user empties before and after use.
 */
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Awake and Update on this component itself. Every other method is either public for
/// outside callers or started as a coroutine from inside the class.
/// </summary>
public class Item : MonoBehaviour
{
    /// <summary>
    /// Used only to play the heal particles when a potion or shield is spent.
    /// </summary>
    [HideInInspector] public FollowPlayer followPlayer; 

    [HideInInspector] public Player player;

    /// <summary>
    /// Counter labels whose text holds the same numbers as current_Shield and current_Star;
    /// CheckZero greys them out at zero.
    /// </summary>
    public Text shield_text, star_text;

    public Image shield_Image, star_Image;

    [HideInInspector] public AudioSource potion_Sound;

    /// <summary>
    /// Row key of the player's "item" row, taken from rows[0] in Awake_Function; every item write
    /// in this class is keyed by it.
    /// </summary>
    public ObscuredString inDate;
    /// <summary>
    /// Row key of the "character" row, used when writing challenge counters and success counts.
    /// </summary>
    ObscuredString inDate2;
    /// <summary>
    /// The user's own inDate from GetUserInfo; it is what fetches this player's row from the public
    /// "Public_Info" table.
    /// </summary>
    ObscuredString inDate3;
    /// <summary>
    /// Row key of the Public_Info row, used when writing the highest floor and best stage times.
    /// </summary>
    ObscuredString public_inDate;

    /// <summary>
    /// Local shield/potion count, parsed from item.Shield at load and mirrored into shield_text
    /// after each change.
    /// </summary>
    public ObscuredInt current_Shield;
    ObscuredInt current_Star;
    /// <summary>
    /// Potion and CheckPo branch on this value: 10 selects the healing and shield-watch path, 40
    /// selects the star watch in CheckPo, and any other value only refreshes colors in Potion.
    /// </summary>
    ObscuredInt potion_Increase_Amount;
    ObscuredFloat current_Potion;
    /// <summary>
    /// Amount Tutuorial_Potion adds to the shield count.
    /// </summary>
    public ObscuredInt tutorial_Potion;
    /// <summary>
    /// Character models; Chr_Change activates the one matching current_Chr, so at most one is
    /// switched on by this class.
    /// </summary>
    [HideInInspector] public GameObject black_knight, white_knight, king_knight, king_women_knigh,
        king_Sentry, skeleton_king, skeleton_knight, skeleton_Sentry, grand, skeleton,
        merry, duver, durabel, king, queen, princess;

    /// <summary>
    /// Selected character code read as text from Public_Info.current_character; Chr_Change and
    /// BestTimeSet compare it against string literals such as "13".
    /// </summary>
    ObscuredString current_Chr;
    ObscuredString maxHp;

    /// <summary>
    /// Cached server responses. Code throughout reads rows[0] as the player's own row, and
    /// item_Json is re-fetched by several methods, so its age depends on which of them ran last.
    /// </summary>
    public JsonData item_Json, character, publicTable_Json;

    public Text timer_Text;
    public Timer timer;

   public Save save;

    /// <summary>
    /// Highest floor recorded in Public_Info; Increase_Floor raises it by one at a time and
    /// Floor_Bonus uses it in the reward formula.
    /// </summary>
    public ObscuredInt first_floor;

    public GameObject server_warnning, gem_warnning;
    public Text warning_Text;
    /// <summary>
    /// Connection state: 0 lets backendCallback run Awake_Function, 2 is set after a failed
    /// user-info fetch or failed initialization and makes Server_Reset leave the scene.
    /// </summary>
    ObscuredInt server_check_int;

    public Text clearTime_Text, bestTime_Text;

    /// <summary>
    /// False until the first BestTimeSet call ends. The first call (from Awake_Function) shows the
    /// stored best time, and any later call computes rewards and the clear time.
    /// </summary>
    ObscuredBool timeCheck;

    public Text new_text;
    public AudioSource new_Sound;

    public Setting setting;

    /// <summary>
    /// Extra healing added on top of potion_Increase_Amount in Potion.
    /// </summary>
    ObscuredInt chr_Ablity_Potion_Plus;
    /// <summary>
    /// Character coin bonus computed in BestTimeSet, shown by Chr_Coin_Co and added to the coin
    /// write in Stage_End_Update.
    /// </summary>
    ObscuredInt chr_Ablity_Coin_Plus;
    public Text chr_Bonus_Text;

    /// <summary>
    /// Update performs the token check only while this is true and resets it to false afterwards,
    /// so each true value triggers one check.
    /// </summary>
    bool isSuccess;

    public GameObject quest_npc_object;

    /// <summary>
    /// Stage coin reward. BestTimeSet computes it, Ad_Coin_Reward_x2 doubles it, and
    /// Stage_End_Update adds it to the stored coins.
    /// </summary>
    [SerializeField]  ObscuredInt random = 0;

    public Text reward_Text, reward_x2_Text, reward_x2_Text_2;
    public Image reward_x2_Image, reward_x2_Image_2;
     /// <summary>
     /// Set once the doubled reward has been claimed; the doubling buttons are greyed at the same
     /// moment.
     /// </summary>
     public ObscuredBool reward_check;

    public JsonData userInfo_Json, quest_Achievements;

    public Text floor_reward_Text;

    /// <summary>
    /// Reused response object for SaveToken in Update; it is cleared after each check so the next
    /// check starts empty.
    /// </summary>
    BackendReturnObject bro = new BackendReturnObject();

    /// <summary>
    /// Second heart pool. Decrease_Heart spends it before heart, and the life label shows the sum
    /// of both.
    /// </summary>
    ObscuredInt s_heart;
    public ObscuredInt heart;

   public ObscuredString quest_State;

    public Translation_Stage translation_Stage;

    /// <summary>
    /// Coins granted by the last Story_Floor_Coin call, shown in the plus_Up popup.
    /// </summary>
    public ObscuredInt story_random;

    /// <summary>
    /// Running coin total loaded from item.coin; Story_Floor_Coin adds to it and writes the whole
    /// total rather than a delta.
    /// </summary>
    ObscuredInt save_coin;

    public Plus_Up plus_Up;

    public AudioSource coin_sound;

    public Text current_Floor;
    public Text current_life;
    public RectTransform life_rect;
    public Image life_image;
    public Image fade;

    public Life_Script life_Script;
    /// <summary>
    /// Shared text buffer; methods clear it with Remove(0, Length) before building so leftovers
    /// from another caller never leak into a label.
    /// </summary>
    public StringBuilder sb = new StringBuilder();
    public PopUpUi popUpUi;
    #region Public

    /// <summary>
    /// Grants unlimited lives: hides the life-purchase and life-counter UI, adds 300 gems and flags
    /// the item row. For example, a stored gem count of 50 is written back as 350.
    /// </summary>
    public void Shop_Unlimited_Life()
    {
        popUpUi.inapp_life.SetActive(false);
        popUpUi.ad_life.SetActive(false);
        life_Script.ad_check = true;
        life_Script.check7 = true;
        current_life.gameObject.SetActive(false);
        life_image.gameObject.SetActive(false);
        life_Script.life_time_text.gameObject.SetActive(false);
        // Gems are read fresh from the server here so the +300 is applied to the current stored
        // value, not to the copy cached at stage start.
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        ObscuredInt current_gem = int.Parse(item_Json["rows"][0]["gem"]["N"].ToString());
        Param param = new Param();
        param.Add("gem", (int)current_gem + 300);
        Backend.GameInfo.Update("item", inDate, param);

        Param param2 = new Param();
        param2.Add("what", "Unlimited_Life_stage");
        param2.Add("Previous_Gem", (int)current_gem);

        // Only rows that lack the Unlimited_Life key are flagged. On the first purchase this
        // writes the flag, shows the message, re-reads item_Json and logs. A row that already has
        // the key does nothing here, though the 300 gems above were still added.
        for (int i = 0; i < item_Json["rows"].Count; i++)
        {
            if (item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
            {
            }
            else
            {
                Param param3 = new Param();
                param3.Add("Unlimited_Life", 1);
                Backend.GameInfo.Update("item", inDate, param3);
                gem_warnning.SetActive(true);
                warning_Text.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
                player.ui.PlayButtonSound();
                // Re-read after the flag write so the After_Gem value below comes from the
                // server's updated row.
                item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                Param param4 = new Param();
                param4.Add("Unlimited_Life_stage", true);
                Backend.GameInfo.InsertLog("InAPP_Gem_Log", param4);
            }
        }

        // After_Gem comes from item_Json, which the loop re-fetched only if it wrote the flag;
        // otherwise it is the copy read at the top of the method.
        param2.Add("After_Gem", item_Json["rows"][0]["gem"]["N"].ToString());
        Backend.GameInfo.InsertLog("InAPP_Gem_Log", param2);
    }
    /// <summary>
    /// Rewards an ad by setting hearts to 3, shows a localized message and logs the before and
    /// after heart values.
    /// </summary>
    public void Ad_life()
    {
        life_Script.life_time_text.gameObject.SetActive(false);
        gem_warnning.SetActive(true);
        sb.Remove(0,sb.Length);  
        // Message layout depends on nation. For "en" it is "Got " + colored menu[184] + " " + "3"
        // + menu[163], with no bold. Other languages bold the colored part, "ko" keeps the
        // trailing space, and "zh_TW" inserts an extra bold word before the number.
        if (GameManager.gameManager.nation == "en") { sb.Append("Got "); }
        sb.Append("<color=#D74E28>");
        if (GameManager.gameManager.nation != "en") { sb.Append("<b>"); }
        sb.Append(GameManager.gameManager.menu[184][GameManager.gameManager.nation].ToString());
        if (GameManager.gameManager.nation == "ko" || GameManager.gameManager.nation == "en") { sb.Append(" "); }
        if (GameManager.gameManager.nation != "en") { sb.Append("</b>"); }
        sb.Append("</color>");
        if (GameManager.gameManager.nation == "zh_TW") { sb.Append("<b>獲得</b>"); }
        sb.Append(3);
        sb.Append(GameManager.gameManager.menu[163][GameManager.gameManager.nation].ToString());
        warning_Text.text = sb.ToString();
        sb.Remove(0,sb.Length);
        warning_Text.fontStyle = FontStyle.Normal;
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

        Param param2 = new Param();
        param2.Add("What_Ad", "Heart_stage");
        // Previous heart value is taken from a fresh read so the log reflects the server and not
        // the local counter.
        param2.Add("Previous_Heart", item_Json["rows"][0]["heart"]["N"].ToString());

        Param param = new Param();
        // heart is set to 3, not increased by 3: a player with 1 heart ends with 3, one with 5
        // also ends with 3. s_heart is left untouched.
        param.Add("heart", 3);
        Backend.GameInfo.Update("item", inDate, param);

        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        param2.Add("After_Heart", item_Json["rows"][0]["heart"]["N"].ToString());

        // The log is sent asynchronously and its result is not examined.
        Backend.GameInfo.InsertLog("Ad_Log", param2, callback =>
         {
         });

        // Local heart is taken from the re-fetched row so the label matches what the server now
        // holds.
        heart = int.Parse(item_Json["rows"][0]["heart"]["N"].ToString());
        Update_life();
    }

    /// <summary>
    /// Shows the combined life count, e.g. heart 2 and s_heart 1 display as "x 3".
    /// </summary>
    public void Update_life()
    {
        sb.Remove(0,sb.Length);
        sb.Append("x ");
        sb.Append((int)heart + (int)s_heart);
        current_life.text = sb.ToString();
        sb.Remove(0,sb.Length);

    }

    /// <summary>
    /// Writes the same localized floor sentence (menu[156] + floor + menu[87]) to two labels, then
    /// a short "7F"-style label for floor 7.
    /// </summary>
    public void Setting_Floor_Update()
    {
        sb.Remove(0,sb.Length);
        sb.Append(GameManager.gameManager.menu[156][GameManager.gameManager.nation].ToString());
        sb.Append((int)player.myfloor_int);
        sb.Append(GameManager.gameManager.menu[87][GameManager.gameManager.nation].ToString());
        string b = sb.ToString();
        translation_Stage.setting_floor.text = b;
        translation_Stage.tower_of_Failure.text = b;
        sb.Remove(0,sb.Length);

        sb.Append((int)player.myfloor_int);
        sb.Append("F");
        current_Floor.text = sb.ToString();
        sb.Remove(0,sb.Length);
    }

    /// <summary>
    /// Random.Range with ints excludes the maximum, so floor 5 yields 20 to 39 coins. The sum is
    /// added to save_coin and the full total is written asynchronously with the result ignored.
    /// </summary>
    public void Story_Floor_Coin()
    {
        story_random = Random.Range((int)player.myfloor_int * 4, (int)player.myfloor_int * 8);
        save_coin += story_random;
        Param param = new Param();
        param.Add("coin", (int)save_coin);
        Backend.GameInfo.Update("item", inDate, param, callback =>
        {
        });

        plus_Up.amount_text.text = story_random.ToString();
        plus_Up.star_Image.sprite = plus_Up.coin_sprite;
        coin_sound.Play();
        plus_Up.StopCo();
    }

    /// <summary>
    /// Waits 1.85 s, then plays the new-record sound when SfxSetting returns 0 and animates the
    /// label.
    /// </summary>
    IEnumerator NewText()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.85f);
        if (setting.SfxSetting() == 0)
        {
            new_Sound.Play();
        }
        ObscuredFloat zoom = 2f;
        ObscuredFloat al = 0;
        new_text.gameObject.SetActive(true);
        new_text.gameObject.transform.localScale = new Vector3(zoom, zoom, zoom);
        // Scale drops by 7 per second from 2 while alpha rises by 3.5 per second. Reaching 0.41
        // takes about (2 − 0.41) / 7 ≈ 0.23 s, leaving alpha near 0.8. The loop uses
        // Time.deltaTime, so frame time, not the 0.01 s wait, sets the pace.
        while (new_text.gameObject.transform.localScale.x > 0.41)
        {

            zoom -= 7 * Time.deltaTime;
            al += 3.5f * Time.deltaTime;
            new_text.color = new Color(1, 46 / 255f, 6 / 255f, al);
            new_text.gameObject.transform.localScale = new Vector3(zoom, zoom, zoom);
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(.01f);
        }

        // Snaps to exactly 0.41 because the last step usually overshoots below it.
        new_text.gameObject.transform.localScale = new Vector3(0.41f, 0.41f, 0.41f);
    }

    /// <summary>
    /// Shows the character coin bonus after 1.6 s, growing from scale 0 at 6 per second until about
    /// 0.80, which is roughly 0.13 s.
    /// </summary>
    IEnumerator Chr_Coin_Co()
    {
        chr_Bonus_Text.gameObject.SetActive(true);
        // Only ko, en, jp and zh_TW set the text; any other nation code leaves whatever text the
        // label had.
        switch (GameManager.gameManager.nation)
        {

            case "ko":
                chr_Bonus_Text.text = "<b>캐릭터보너스</b>\n<color=#ffffff>+" + chr_Ablity_Coin_Plus + "</color>";
                break;

            case "en":
                chr_Bonus_Text.text = "Bonus\n<color=#ffffff>+" + chr_Ablity_Coin_Plus + "</color>";
                break;

            case "jp":
                chr_Bonus_Text.text = "<b>ボーナス</b>\n<color=#ffffff>+" + chr_Ablity_Coin_Plus + "</color>";
                break;

            case "zh_TW":
                chr_Bonus_Text.text = "<b>獎金</b>\n<color=#ffffff>+" + chr_Ablity_Coin_Plus + "</color>";
                break;
        }


        ObscuredFloat zoom = 0;
        chr_Bonus_Text.transform.localScale = new Vector3(zoom, zoom, zoom);
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.6f);
        while (chr_Bonus_Text.transform.localScale.x < 0.7985185)
        {

            zoom += 6 * Time.deltaTime;
            chr_Bonus_Text.transform.localScale = new Vector3(zoom, zoom, zoom);
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(.01f);

        }
        // Final scale is set per axis to fixed values after the uniform growth loop ends.
        chr_Bonus_Text.transform.localScale = new Vector3(0.7985185f, 0.7329295f, 0.6563618201f);
    }

    /// <summary>
    /// Stores 0 under the "Push" PlayerPrefs key and logs the response of registering the Android
    /// device token.
    /// </summary>
    public void Push_On()
    {
        PlayerPrefs.SetInt("Push", 0);
        Debug.Log(Backend.Android.PutDeviceToken());
    }
    /// <summary>
    /// Checks the saved login token once per isSuccess signal. On failure the game is paused with
    /// timeScale 0 and the server warning shown. On success a potion is applied, the warning hidden
    /// and any CheckPo coroutine that was started by name is stopped.
    /// </summary>
    void Update()
    {
        if (isSuccess)
        {
            Backend.BMember.SaveToken(bro);
            if (bro.IsSuccess() == false)
            {
                server_warnning.SetActive(true);
                Time.timeScale = 0;
                Debug.Log("노연결");
            }
            else
            {
                Potion();
                server_warnning.SetActive(false);
                StopCoroutine("CheckPo");
            }
            isSuccess = false;
            bro.Clear();
        } 
    }

    /// <summary>
    /// Applies one potion. With amount 10 and at least one shield, HP rises by 10 plus
    /// chr_Ablity_Potion_Plus (e.g. bonus 2 gives +12) and one shield is spent. Colors are
    /// refreshed in every case, and the count is not written to the server here.
    /// </summary>
    public void Potion()
    {
        switch (potion_Increase_Amount)
        {
            case 10:
                if (current_Shield >= 1)
                {
                    if (setting.SfxSetting() == 0)
                    {
                        potion_Sound.Play();
                    }
                    player.playerHp += (int)potion_Increase_Amount + chr_Ablity_Potion_Plus;

                    current_Shield--;
                    followPlayer.HealParticlePlay();
                    shield_text.text = current_Shield.ToString();
                }
                CheckZero();
                break;

            default:
                CheckZero();
                break;
        }
    }

    /// <summary>
    /// Activates the player's shield, spends one from current_Shield and writes the new count.
    /// Unlike Potion, no count check is made before the decrement.
    /// </summary>
    public void Shield()
    {

        player.shield_check = true;
        followPlayer.HealParticlePlay();
        current_Shield --;
        shield_text.text = current_Shield.ToString();
        CheckZero();

        // The count is nested as {"Shield": n} under the "item" field because Awake_Function reads
        // it back as item[0].Shield.N.
        Dictionary<string, int> dictionary = new Dictionary<string, int>
         {

            { "Shield",(int)current_Shield },
        };

        Param param = new Param();
        param.Add("item", dictionary);


        // Written asynchronously; the callback ignores the result.
        Backend.GameInfo.Update("item", inDate, param, callback =>
        {
        });


        
    }

    /// <summary>
    /// Greys a counter's label and icon (0.33 grey) when its count is exactly 0 and whitens it
    /// otherwise; only equality with zero is tested.
    /// </summary>
    public void CheckZero()
    {

        Color color = new Color(0.33f, 0.33f, 0.33f, 1);
        Color color2 = new Color(1, 1, 1, 1);

        if (current_Shield == 0)
        {
            shield_text.color = color;
            shield_Image.color = color;
        }
        else
        {
            shield_text.color = color2;
            shield_Image.color = color2;
        }

        if (current_Star == 0)
        {
            star_text.color = color;
            star_Image.color = color;
        }
        else
        {
            star_text.color = color2;
            star_Image.color = color2;
        }

    }

    /// <summary>
    /// Adds the tutorial potions to the local count only; nothing is written to the server. Colors
    /// are forced to white instead of calling CheckZero.
    /// </summary>
    public void Tutuorial_Potion()
    {
        current_Shield += tutorial_Potion;
        shield_text.text = current_Shield.ToString();
        shield_text.color = new Color(1, 1, 1, 1);
        shield_Image.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Stage start-up: sets orientation, loads every server row this class uses, restores counters
    /// and floor, activates the character and records the attempt.
    /// </summary>
    public void Awake_Function()
    {
        // A missing "Landscape" key reads as 0, which selects LandscapeLeft.
        ObscuredInt land = PlayerPrefs.GetInt("Landscape");

        if (land == 0)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }

        quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();

        new_text.gameObject.SetActive(false);
        BackendReturnObject BRO = Backend.BMember.GetUserInfo();

        // On a failed user-info fetch the game is paused and a re-login is started, but execution
        // continues into the reads below.
        if (BRO.IsSuccess() == false)
        {
            server_check_int = 2;
            Time.timeScale = 0;
            server_warnning.SetActive(true);
            Debug.Log("서버와 연결이 끊겼습니다.");
            Backend.BMember.LoginWithTheBackendToken();
        }

        userInfo_Json = BRO.GetReturnValuetoJSON();
        
        // The user's inDate is required before the public row can be fetched, so this must precede
        // the Public_Info request.
        inDate3 = BRO.GetReturnValuetoJSON()["row"]["inDate"].ToString();
        publicTable_Json = Backend.GameInfo.GetPublicContentsByGamerIndate("Public_Info",inDate3).GetReturnValuetoJSON();

        character = Backend.GameInfo.GetPrivateContents("character").GetReturnValuetoJSON();

        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

        inDate = item_Json["rows"][0]["inDate"]["S"].ToString();
        inDate2 = character["rows"][0]["inDate"]["S"].ToString();
        // Shield and star counts are written to the labels first and then parsed from them, so
        // label and counter start equal.
        shield_text.text = item_Json["rows"][0]["item"][0]["Shield"]["N"].ToString();
        star_text.text = item_Json["rows"][0]["Star"]["N"].ToString();

        current_Shield = int.Parse(shield_text.text);
        current_Star = int.Parse(star_text.text);
        CheckZero();

        // Starting floor is the recorded highest floor unless LevelMove.first_floor is lower and
        // non-zero.
        first_floor = int.Parse(publicTable_Json["rows"][0]["floor"]["N"].ToString());

        player.myfloor_int = first_floor;

        // Example: recorded 15 and LevelMove 8 gives floor 8. LevelMove 0 passes the comparison,
        // sets 0 and is then reset to 15. LevelMove 20 is ignored.
        if ((int)LevelMove.first_floor < (int)player.myfloor_int)
        {
            player.myfloor_int = LevelMove.first_floor;

            if (player.myfloor_int == 0)
            {
                player.myfloor_int = first_floor;
            }
               
        }

        if ((int)player.myfloor_int == 22 && (int)player.myFloor == 1)
        {
            player.gameObject.transform.position = new Vector3(-6.04f, 1.1f, -10.47f);
        }

        public_inDate = publicTable_Json["rows"][0]["inDate"]["S"].ToString();

        current_Chr = publicTable_Json["rows"][0]["current_character"]["N"].ToString();

        Param param2 = new Param();
        // Challenge mode moves the life panel, shows the timer and counts one attempt for the
        // ten-floor block that starts at the current floor.
        if (LevelMove.challenge_check)
        {
            life_rect.anchoredPosition = new Vector2(319f, -24f);
            timer.gameObject.SetActive(true);
            ObscuredInt my_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s1_10_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage_1_10_s = int.Parse(character["rows"][0]["challenge_success_count"][0]["s1_10_success_Count"]["N"].ToString());
            ObscuredInt s2_Challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s11_20_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage2_s = int.Parse(character["rows"][0]["challenge_success_count"][0]["s11_20_success_Count"]["N"].ToString());
            ObscuredInt s3_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s21_30_challenge_Count"]["N"].ToString());
            ObscuredInt my_s3_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s21_30_success_Count"]["N"].ToString());
            ObscuredInt my_stage4_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s31_40_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage4_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s31_40_success_Count"]["N"].ToString());
            ObscuredInt s5_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s41_50_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage5_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s41_50_success_Count"]["N"].ToString());
            ObscuredInt my_stage6_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s51_60_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage6_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s51_60_success_Count"]["N"].ToString());
            ObscuredInt my_s7_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s61_70_challenge_Count"]["N"].ToString());
            ObscuredInt my_s7_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s61_70_success_Count"]["N"].ToString());
            ObscuredInt my_s8_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s71_80_challenge_Count"]["N"].ToString());
            ObscuredInt my_s8_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s71_80_success_Count"]["N"].ToString());
            ObscuredInt s9_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s81_90_challenge_Count"]["N"].ToString());
            ObscuredInt s9_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s81_90_success_Count"]["N"].ToString());
            ObscuredInt s10_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s91_100_challenge_Count"]["N"].ToString());
            ObscuredInt s10_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s91_100_success_Count"]["N"].ToString());

            // Only block-start floors (1, 11, … 91) increment a counter; any other floor writes
            // the counters back unchanged.
            switch ((int)player.myfloor_int)
            {
                case 1:
                    my_challenge++;
                    break;

                case 11:
                    s2_Challenge++;
                    break;
                case 21:
                    s3_challenge++;
                    break;
                case 31:
                    my_stage4_challenge++;
                    break;
                case 41:
                    s5_challenge++;
                    break;
                case 51:
                    my_stage6_challenge++;
                    break;
                case 61:
                    my_s7_challenge++;
                    break;
                case 71:
                    my_s8_challenge++;
                    break;
                case 81:
                    s9_challenge++;
                    break;
                case 91:
                    s10_challenge++;
                    break;
            }

            // All twenty counters are rewritten together because the whole challenge_success_count
            // object is replaced by this update.
            Dictionary<string, int> Point = new Dictionary<string, int>
        {
            {"s1_10_challenge_Count",(int)my_challenge },
            {"s1_10_success_Count",(int)my_stage_1_10_s },
            {"s11_20_challenge_Count",(int)s2_Challenge },
            {"s11_20_success_Count",(int)my_stage2_s },
            {"s21_30_challenge_Count",(int)s3_challenge },
            {"s21_30_success_Count",(int)my_s3_success },
            {"s31_40_challenge_Count",(int)my_stage4_challenge },
            {"s31_40_success_Count",(int)my_stage4_success },
            {"s41_50_challenge_Count",(int)s5_challenge },
            {"s41_50_success_Count",(int)my_stage5_success },
            {"s51_60_challenge_Count",(int)my_stage6_challenge },
            {"s51_60_success_Count",(int)my_stage6_success },
            {"s61_70_challenge_Count",(int)my_s7_challenge },
            {"s61_70_success_Count",(int)my_s7_success },
            {"s71_80_challenge_Count",(int)my_s8_challenge },
            {"s71_80_success_Count",(int)my_s8_success },
            {"s81_90_challenge_Count",(int)s9_challenge },
            {"s81_90_success_Count",(int)s9_success },
            {"s91_100_challenge_Count",(int)s10_challenge },
            {"s91_100_success_Count",(int)s10_success },
        };

            param2.Add("challenge_success_count", Point);
        }

        else
        {
            timer.gameObject.SetActive(false);
             quest_State = quest_Achievements["rows"][0]["Quest_State"]["N"].ToString();
        }

        // Total challenge_count is incremented in both modes, and the character row is written
        // synchronously.
        param2.Add("challenge_count", int.Parse(character["rows"][0]["challenge_count"]["N"].ToString()) + 1);

        Backend.GameInfo.Update("character", inDate2, param2);

        // First BestTimeSet pass: timeCheck is still false, so it only ensures a stored best time
        // exists and shows it.
        if (LevelMove.challenge_check == true)
        {
            BestTimeSet();
        }


        Chr_Change();

       // Hearts and coins are loaded last so Update_life can display them.
       heart = int.Parse(item_Json["rows"][0]["heart"]["N"].ToString());
       s_heart  = int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString());
        save_coin = int.Parse(item_Json["rows"][0]["coin"]["N"].ToString());
        Update_life();
    }

    /// <summary>
    /// Outside challenge mode, raises the recorded floor by exactly one when the player is above
    /// it. For example, recorded 10 and player at 12 writes 11.
    /// </summary>
    public void Increase_Floor()
    {
        if ((int)first_floor < (int)player.myfloor_int && LevelMove.challenge_check == false)
        {
            first_floor++;
            Param param99 = new Param();
            param99.Add("floor", (int)first_floor);
            Backend.GameInfo.Update("Public_Info", public_inDate, param99, callback =>
            {
            });
        }
    }

    /// <summary>
    /// Adds one star locally, writes the new total asynchronously and refreshes label and color.
    /// </summary>
    public void Get_Star()
    {
        current_Star++;
        Param param = new Param();
        param.Add("Star", (int)current_Star);
        Backend.GameInfo.Update("item", inDate, param, callback =>
        {
        });

        star_text.text = current_Star.ToString();
        CheckZero();
    }

    /// <summary>
    /// Has two passes controlled by timeCheck. The first shows the stored best time, and any later
    /// call computes the coin reward, the character bonus and the clear time, and flags a new best.
    /// </summary>
    public void BestTimeSet()
    {
        if (timeCheck)
        {
            if (LevelMove.challenge_check)
            {
                random = 0;
                // Challenge reward is the sum over i = 1..10 of floor·9 + i·10, which equals
                // 90·floor + 550; floor 11 gives 1540.
                for (int i = 1; i < 11; i++)
                {
                    random += (int)player.myfloor_int * 9 + i * 10;
                }
            }
            else
            {
                // Normal reward is floor·4 up to floor·8 − 1, e.g. 20 to 39 on floor 5.
                random = Random.Range((int)player.myfloor_int * 4, (int)player.myfloor_int * 8);
            }
            ObscuredInt chr = 0;
            switch (current_Chr)
            {

                case "10":

                    chr = int.Parse(character["rows"][0]["character_Level"][0]["Merry_Level"]["N"].ToString());
                    // Bonus is the reward times (level·0.05 + 0.05), rounded to the nearest int;
                    // level 3 on 1540 gives round(1540·0.2) = 308.
                    chr_Ablity_Coin_Plus = Mathf.RoundToInt(random * (chr * 0.05f + 0.05f));
                    StartCoroutine(Chr_Coin_Co());
                    break;

                case "13":

                    chr = int.Parse(character["rows"][0]["character_Level"][0]["King_Level"]["N"].ToString());
                    // Bonus is the reward times (level·0.1 + 0.3); level 2 on 1540 gives 770. Any
                    // other character gets no bonus and no bonus popup.
                    chr_Ablity_Coin_Plus = Mathf.RoundToInt(random * (chr * 0.1f + 0.3f));
                    StartCoroutine(Chr_Coin_Co());
                    break;

                case "14":

                    chr = int.Parse(character["rows"][0]["character_Level"][0]["Queen_Level"]["N"].ToString());
                    chr_Ablity_Coin_Plus = Mathf.RoundToInt(random * (chr * 0.1f + 0.3f));
                    StartCoroutine(Chr_Coin_Co());
                    break;

                case "15":

                    chr = int.Parse(character["rows"][0]["character_Level"][0]["Princess_Level"]["N"].ToString());
                    chr_Ablity_Coin_Plus = Mathf.RoundToInt(random * (chr * 0.1f + 0.3f));
                    StartCoroutine(Chr_Coin_Co());
                    break;

                default:
                    break;
            }

        }


        if (LevelMove.challenge_check)
        {
            ObscuredString String_Stage_Set = string.Empty;


            // First pass: the key follows the block-start floor, and a missing key is created in
            // Public_Info with 999999 and the row re-fetched.
            if (!timeCheck)
            {
                switch ((int)player.myfloor_int)
                {
                    case 1:
                        String_Stage_Set = "stage_1_10";
                        break;
                    case 11:
                        String_Stage_Set = "stage_11_20";
                        break;
                    case 21:
                        String_Stage_Set = "stage_21_30";
                        break;
                    case 31:
                        String_Stage_Set = "stage_31_40";
                        break;
                    case 41:
                        String_Stage_Set = "stage_41_50";
                        break;
                    case 51:
                        String_Stage_Set = "stage_51_60";
                        break;
                    case 61:
                        String_Stage_Set = "stage_61_70";
                        break;
                    case 71:
                        String_Stage_Set = "stage_71_80";
                        break;
                    case 81:
                        String_Stage_Set = "stage_81_90";
                        break;
                    case 91:
                        String_Stage_Set = "stage_91_100";
                        break;
                }

                for (int i = 0; i < publicTable_Json["rows"].Count; i++)
                {
                    if (publicTable_Json["rows"][i].Keys.Contains(String_Stage_Set))
                    {

                    }
                    else
                    {
                        Param param = new Param();
                        param.Add(String_Stage_Set, 999999);
                        Backend.GameInfo.Update("Public_Info", public_inDate, param);
                        publicTable_Json = Backend.GameInfo.GetPublicContentsByGamerIndate("Public_Info", inDate3).GetReturnValuetoJSON();
                    }
                }
            }

            else
            {
                // Later pass: the floor is already the next block's first floor, so 11 maps back
                // to stage_1_10.
                switch ((int)player.myfloor_int)
                {
                    case 11:
                        String_Stage_Set = "stage_1_10";
                        break;
                    case 21:
                        String_Stage_Set = "stage_11_20";
                        break;
                    case 31:
                        String_Stage_Set = "stage_21_30";
                        break;
                    case 41:
                        String_Stage_Set = "stage_31_40";
                        break;
                    case 51:
                        String_Stage_Set = "stage_41_50";
                        break;
                    case 61:
                        String_Stage_Set = "stage_51_60";
                        break;
                    case 71:
                        String_Stage_Set = "stage_61_70";
                        break;
                    case 81:
                        String_Stage_Set = "stage_71_80";
                        break;
                    case 91:
                        String_Stage_Set = "stage_81_90";
                        break;
                    case 101:
                        String_Stage_Set = "stage_91_100";
                        break;
                }
            }
            // Local builder for the time strings; this shadows the field inside the block, and the
            // reward text after it uses the shared field.
            StringBuilder sb = new StringBuilder();
            // Each public row missing the key gets it written with 999999 before reading, so the
            // parse below finds a value.
            for (int i = 0; i < publicTable_Json["rows"].Count; i++)
            {
                if (publicTable_Json["rows"][i].Keys.Contains(String_Stage_Set))
                {

                }
                else
                {
                    Param param = new Param();
                    param.Add(String_Stage_Set, 999999);
                    Backend.GameInfo.Update("Public_Info", public_inDate, param);
                    publicTable_Json = Backend.GameInfo.GetPublicContentsByGamerIndate("Public_Info", inDate3).GetReturnValuetoJSON();
                }
            }
            // Parsed with the invariant culture so a stored decimal point reads the same on any
            // device locale.
            ObscuredFloat myStoryTime = float.Parse(publicTable_Json["rows"][0][String_Stage_Set]["N"].ToString(), CultureInfo.InvariantCulture);

            if (!timeCheck)
            {
                // Formats as minutes:seconds:hundredths. 83.456 gives "BEST 01:23:46". The
                // fraction is formatted as ".46" and Substring(1) drops the dot. A stored 999999
                // shows as "BEST 16666:39:00".
                ObscuredFloat minute = (int)((float)myStoryTime / 60);
                sb.Append("BEST ");

                sb.Append(string.Format("{0:00}", (float)minute));
                sb.Append(":");
                sb.Append(string.Format("{0:00}", ((int)myStoryTime) - (float)minute * 60));
                sb.Append(":");
                sb.Append(string.Format("{0:#.00}", myStoryTime - (int)myStoryTime).Substring(1));

                bestTime_Text.text = sb.ToString();
                sb.Remove(0,sb.Length);
            }
            else
            {
                ObscuredFloat minute = (int)(timer.timeCount / 60);

                sb.Append(string.Format("{0:00}", (float)minute));
                sb.Append(":");
                sb.Append(string.Format("{0:00}", ((int)timer.timeCount) - (float)minute * 60));
                sb.Append(":");
                sb.Append(string.Format("{0:#.00}", timer.timeCount - (int)timer.timeCount).Substring(1));
                clearTime_Text.text = sb.ToString();

                // A new best is only displayed and celebrated here; Stage_End_Update performs the
                // write.
                if (myStoryTime > (float)timer.timeCount)
                {
                    sb.Remove(0,sb.Length);
                    sb.Append("BEST ");
                    sb.Append(clearTime_Text.text);
                    bestTime_Text.text = sb.ToString();
                    new_text.gameObject.SetActive(false);
                    StartCoroutine(NewText());
                }

            }

        }

        Debug.Log("타임텤" + timeCheck);
        // Reward label and hidden timer belong to the later pass; the first pass leaves them
        // alone.
        if (timeCheck)
        {
            sb.Remove(0,sb.Length);
            sb.Append("x ");
            sb.Append((int)random);
            reward_Text.text = sb.ToString();
            timer.gameObject.SetActive(false);
        }
        // Set unconditionally, so every call after the first takes the reward path.
        timeCheck = true;
    }

    /// <summary>
    /// Shows the floor bonus myFloor·40 + first_floor·10; myFloor 3 and first_floor 12 give "x
    /// 240".
    /// </summary>
    public void Floor_Bonus()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("x ");
        sb.Append((int)player.myFloor * 40 + (int)first_floor * 10);
        floor_reward_Text.text = sb.ToString();

    }

    public void Floor_Bonus_2()
    {
        Param param = new Param();
        // Writes the cached item_Json coin plus the same bonus, so it builds on the coin value
        // from the last item_Json fetch.
        param.Add("coin", int.Parse(item_Json["rows"][0]["coin"]["N"].ToString()) + ((int)player.myFloor * 40 + (int)first_floor * 10));
        Backend.GameInfo.Update("item", inDate, param);

    }

    /// <summary>
    /// Doubles the stage reward after an ad, greys both doubling buttons (126/255 grey) and logs
    /// the reward before and after.
    /// </summary>
    public void Ad_Coin_Reward_x2()
    {
        Color color = new Color(126 / 255f, 126 / 255f, 126 / 255f);
        reward_x2_Text.color = color;
        reward_x2_Image.color = color;
        reward_x2_Text_2.color = color;
        reward_x2_Image_2.color = color;
        reward_check = true;

        Param param2 = new Param();
        param2.Add("What_Ad", "Ad_Coin_Reward_x2");
        param2.Add("Previous_Reward", (int)random);
        random = (int)random * 2;

        // The animation reads random after doubling and halves it to find its starting number.
        StartCoroutine(Ad_Coin_Reward_x2_Effect());

        param2.Add("After_Reward", (int)random);
        Backend.GameInfo.InsertLog("Ad_Log", param2, callback =>
        {
        });
    }

    /// <summary>
    /// Logs a revival ad; the log result is ignored.
    /// </summary>
    public void Save_Server_Log()
    {
        Param param2 = new Param();
        param2.Add("What_Ad", "Revival");
        Backend.GameInfo.InsertLog("Ad_Log", param2, callback =>
        {
        });
    }

    /// <summary>
    /// Counts up from the old reward to near the new one in 9 steps of 0.05 s. A reward of 200
    /// starts at 100 and adds round(100·0.1) = 10 per step, reaching 190. The label scale pulses up
    /// by 0.13 for five steps and down for four.
    /// </summary>
    IEnumerator Ad_Coin_Reward_x2_Effect()
    {
        ObscuredInt random_co = (int)random / 2;
        ObscuredInt nanugi = random_co;
        for (int i = 0; i < 9; i++)
        {
            if (i < 5)
            {
                reward_Text.gameObject.transform.localScale = new Vector3(reward_Text.gameObject.transform.localScale.x + 0.13f, reward_Text.gameObject.transform.localScale.y + 0.13f, reward_Text.gameObject.transform.localScale.z + 0.13f);
            }

            else
            {
                reward_Text.gameObject.transform.localScale = new Vector3(reward_Text.gameObject.transform.localScale.x - 0.13f, reward_Text.gameObject.transform.localScale.y - 0.13f, reward_Text.gameObject.transform.localScale.z - 0.13f);
            }

            random_co += Mathf.RoundToInt(nanugi * 0.1f);

            sb.Remove(0,sb.Length);
            sb.Append("x ");
            sb.Append((int)random_co);
            reward_Text.text = sb.ToString();
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.05f);
        }
        // Scale and text are then set to fixed values so rounding in the count-up never leaves the
        // wrong number showing.
        reward_Text.gameObject.transform.localScale = new Vector3(10.61678f, 10.09151f, 9.829938f);
        sb.Remove(0,sb.Length);
        sb.Append("x ");
        sb.Append((int)random);
        reward_Text.text = sb.ToString();
        yield return null;
    }

    /// <summary>
    /// Initializes the Backend SDK once; if already initialized, the same callback runs at once so
    /// Awake_Function starts either way.
    /// </summary>
    private void Awake()
    {

        if (!Backend.IsInitialized)
        {
            Backend.Initialize(backendCallback);
        }
        else
        {
            backendCallback();
        }
        GameManager.stage_check = true;
    }

    /// <summary>
    /// Runs stage setup only while server_check_int is 0; a failed initialization pauses the game
    /// and shows the warning instead.
    /// </summary>
    public void backendCallback()
    {
        if (Backend.IsInitialized)
        {    
            switch (server_check_int)
            {
                case 0:
                    Awake_Function();
                    break;
                default:
                    break;
            }
        }
        else
        {
            server_check_int = 2;
            Time.timeScale = 0;
            server_warnning.SetActive(true);
            Debug.Log("서버와 연결이 끊겼습니다.");
        }
    }

    /// <summary>
    /// Retry after a connection problem: resumes time and logs in again. At state 2 it leaves the
    /// stage; otherwise it re-initializes, which leads back into backendCallback.
    /// </summary>
    public void Server_Reset()
    {
        Time.timeScale = 1;
        Backend.BMember.LoginWithTheBackendToken();
        ObscuredBool stage1Move = false;
        switch (server_check_int)
        {
            case 2:
                player.ui.gameManager.MoveStage1Scene();
                // stage1Move is still false at this point, so MoveMainScene is called right after
                // MoveStage1Scene.
                if (!stage1Move)
                {
                    player.ui.gameManager.MoveMainScene();
                }
                break;
            default:
                Backend.Initialize(backendCallback);
                break;
        }
    }

    #endregion
    #region Function

    /// <summary>
    /// Activates the selected character model, hands its Renderer to the player and sets super
    /// armor probability from the stored level.
    /// </summary>
    private void Chr_Change()
    {
        switch (current_Chr)
        {
            //흑기사
            case "0":
                black_knight.SetActive(true);
                player.rendererColor = black_knight.GetComponent<Renderer>();
                ObscuredInt chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Black_knight_Level"]["N"].ToString());
                // Base is 9, 8 or 7 depending on character plus the level, e.g. 9 + 4 = 13 at
                // level 4.
                player.super_Armor_Probability = 9 + chr_level;
                break;
            //백기사
            case "1":
                white_knight.SetActive(true);
                player.rendererColor = white_knight.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["White_knight_Level"]["N"].ToString());
                player.super_Armor_Probability = 9 + chr_level;
                break;
            //국왕기사
            case "2":
                king_knight.SetActive(true);
                player.rendererColor = king_knight.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["King's_knight_Level"]["N"].ToString());
                player.super_Armor_Probability = 8 + chr_level;
                break;
            //왕비기사
            case "3":
                king_women_knigh.SetActive(true);
                player.rendererColor = king_women_knigh.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["King's_women_knight_Level"]["N"].ToString());
                player.super_Armor_Probability = 8 + chr_level;
                break;
            //궁중병사
            case "4":
                king_Sentry.SetActive(true);
                player.rendererColor = king_Sentry.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["King's_Sentry_Level"]["N"].ToString());
                player.super_Armor_Probability = 7 + chr_level;
                break;
            //해골 전사
            case "5":
                skeleton_king.SetActive(true);
                player.rendererColor = skeleton_king.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_king_Level"]["N"].ToString());
                player.super_Armor_Probability =9 + chr_level;
                break;
            //해골 기사
            case "6":
                skeleton_knight.SetActive(true);
                player.rendererColor = skeleton_knight.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_knight_Level"]["N"].ToString());
                player.super_Armor_Probability = 8 + chr_level;
                break;
            //해골 병사
            case "7":
                skeleton_Sentry.SetActive(true);
                player.rendererColor = skeleton_Sentry.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_Sentry_Level"]["N"].ToString());
                player.super_Armor_Probability = 8 + chr_level;
                break;
            //그랜드
            case "8":
                grand.SetActive(true);
                player.rendererColor = grand.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Grand_Level"]["N"].ToString());
                player.super_Armor_Probability = 7 + chr_level;
                break;
            //스켈렉톤
            case "9":
                skeleton.SetActive(true);
                player.rendererColor = skeleton.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_Level"]["N"].ToString());
                player.super_Armor_Probability = 7 + chr_level;
                break;
            //메리
            case "10":
                // This character's branch changes no super armor value; its effect is the coin
                // bonus in BestTimeSet.
                merry.SetActive(true);
                player.rendererColor = merry.GetComponent<Renderer>();
                break;
            //듀버
            case "11":
                duver.SetActive(true);
                player.rendererColor = duver.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Duver_Level"]["N"].ToString());
                player.super_Armor_Probability = 7 + chr_level;
                break;
            //듀라블
            case "12":
                durabel.SetActive(true);
                player.rendererColor = durabel.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Durabel_Level"]["N"].ToString());
                player.super_Armor_Probability = 7 + chr_level;
                break;
            //킹
            case "13":
                king.SetActive(true);
                player.rendererColor = king.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["King_Level"]["N"].ToString());
                // These three use 14 + 2·level, e.g. 20 at level 3.
                player.super_Armor_Probability = 14 + chr_level*2;
                break;
            //퀸
            case "14":
                queen.SetActive(true);
                player.rendererColor = queen.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Queen_Level"]["N"].ToString());
                player.super_Armor_Probability = 14 + chr_level * 2;
                break;
            //프린세스
            case "15":
                princess.SetActive(true);
                player.rendererColor = princess.GetComponent<Renderer>();
                chr_level = int.Parse(character["rows"][0]["character_Level"][0]["Princess_Level"]["N"].ToString());
                player.super_Armor_Probability = 14 + chr_level * 2;
                break;
            default:
                break;
        }
    }

    #endregion
    /// <summary>
    /// Spends one heart, taking from s_heart first. Heart 2 and s_heart 1 become heart 2 and
    /// s_heart 0, shown as "x 2". At a total of zero nothing changes and nothing is written.
    /// </summary>
    public void Decrease_Heart()
    {
        if (heart + s_heart > 0)
        {
            Param param = new Param();
            if (s_heart > 0)
            {
                s_heart -= 1;
                param.Add("s_heart", (int)s_heart);
            }
            else
            {
                heart -= 1;
                param.Add("heart", (int)heart);
            }
            Update_life();
            Backend.GameInfo.Update("item", inDate, param, callback =>
            {
            });
        }
    }

    /// <summary>
    /// Watches a count for 3 seconds after one frame. If a potion (amount 10) or star (amount 40)
    /// count that was at least 1 has not changed by then, the game is paused and the server warning
    /// shown.
    /// </summary>
    IEnumerator CheckPo()
    {
        yield return null;

        switch (potion_Increase_Amount)
        {
            case 10:
                if (current_Shield >= 1)
                {
                    ObscuredInt check_Blue_Potion = current_Shield;
                    // WaitForSeconds uses scaled time, so while timeScale is 0 this wait does not
                    // advance.
                    yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3f);
                    if (check_Blue_Potion == current_Shield)
                    {
                        Time.timeScale = 0;
                        server_warnning.SetActive(true);
                    }
                }
                break;
            case 40:
                if (current_Star >= 1)
                {
                    ObscuredInt check_Orange_Potion = current_Star;
                    yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(3f);
                    if (check_Orange_Potion == current_Star)
                    {
                        Time.timeScale = 0;
                        server_warnning.SetActive(true);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Paid save requires at least 20 gems (more than 19) in the cached item_Json; otherwise the
    /// warning text is shown.
    /// </summary>
    public void GameSave_Gem()
    {
        ObscuredInt current_gem = int.Parse(item_Json["rows"][0]["gem"]["N"].ToString());

        if ((int)current_gem > 19)
        {
            Save_Gem(current_gem);
        }

        else
        {
            gem_warnning.SetActive(true);
            warning_Text.text = "<color=#AF17C3>보석</color>이 부족합니다.";
        }
    }

    /// <summary>
    /// Writes gems − 20 synchronously (25 becomes 5) and runs the save only after the server
    /// confirms the write.
    /// </summary>
    public void Save_Gem(ObscuredInt current_gem)
    {
        Param param = new Param();
        param.Add("gem", (int)current_gem - 20);
        BackendReturnObject bro = null;
        bro = Backend.GameInfo.Update("item", inDate, param);
        if (bro.IsSuccess())
        {
            save.GameSave();
        }
        else
        {
            Debug.Log("인터넷연결안됨.");
        }

    }

    /// <summary>
    /// Refreshes the cached item row so later reads see current server values.
    /// </summary>
    public void Item_Update()
    {
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

    }

    /// <summary>
    /// Restart from the current stage with a fresh item read. With the Unlimited_Life key it always
    /// restarts, and without it a positive heart + s_heart total is required.
    /// </summary>
    public void Again()
    {
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        if (!item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            if (int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) > 0
                || item_Json["rows"][0].Keys.Contains("Unlimited_Life") == true)
            {

                // Outside challenge mode the current floor is stored in LevelMove.first_floor,
                // which Awake_Function uses as the start floor on the next load when it is lower
                // and non-zero.
                if (!LevelMove.challenge_check)
                {
                    LevelMove.first_floor = player.myfloor_int;
                }
                GameManager.gameManager.MoveStage1Scene();
            }
        }
        else
        {
            if (!LevelMove.challenge_check)
            {
                LevelMove.first_floor = player.myfloor_int;
            }
            GameManager.gameManager.MoveStage1Scene();
        }
    }
    /// <summary>
    /// Same rules as Again but uses the cached item_Json without re-fetching, and covers the screen
    /// with an opaque black fade first.
    /// </summary>
    public void Again2()
    {
        fade.gameObject.SetActive(true);
        fade.color = new Color(0,0,0,1);
        if (!item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            if (int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) > 0
                || item_Json["rows"][0].Keys.Contains("Unlimited_Life") == true)
            {

                if (!LevelMove.challenge_check)
                {
                    LevelMove.first_floor = player.myfloor_int;
                }
                GameManager.gameManager.MoveStage1Scene();
            }
            else
            {
                // No hearts: the restart is refused and the black fade is taken away again.
                fade.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!LevelMove.challenge_check)
            {
                LevelMove.first_floor = player.myfloor_int;
            }
            GameManager.gameManager.MoveStage1Scene();
        }
    }

    /// <summary>
    /// Records a cleared stage: in challenge mode updates block counters and the best time, then
    /// adds one success and the coin reward.
    /// </summary>
    public void Stage_End_Update()
    {
        Param param = new Param();
        if ((bool)LevelMove.challenge_check)
        {
            // Counters come from the character snapshot taken in Awake_Function, before its
            // attempt increment. This write replaces that one, so a cleared block ends with its
            // challenge count one above the snapshot.
            ObscuredInt my_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s1_10_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage_1_10_s = int.Parse(character["rows"][0]["challenge_success_count"][0]["s1_10_success_Count"]["N"].ToString());
            ObscuredInt s2_Challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s11_20_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage2_s = int.Parse(character["rows"][0]["challenge_success_count"][0]["s11_20_success_Count"]["N"].ToString());
            ObscuredInt s3_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s21_30_challenge_Count"]["N"].ToString());
            ObscuredInt my_s3_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s21_30_success_Count"]["N"].ToString());
            ObscuredInt my_stage4_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s31_40_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage4_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s31_40_success_Count"]["N"].ToString());
            ObscuredInt s5_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s41_50_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage5_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s41_50_success_Count"]["N"].ToString());
            ObscuredInt my_stage6_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s51_60_challenge_Count"]["N"].ToString());
            ObscuredInt my_stage6_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s51_60_success_Count"]["N"].ToString());
            ObscuredInt my_s7_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s61_70_challenge_Count"]["N"].ToString());
            ObscuredInt my_s7_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s61_70_success_Count"]["N"].ToString());
            ObscuredInt my_s8_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s71_80_challenge_Count"]["N"].ToString());
            ObscuredInt my_s8_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s71_80_success_Count"]["N"].ToString());
            ObscuredInt s9_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s81_90_challenge_Count"]["N"].ToString());
            ObscuredInt s9_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s81_90_success_Count"]["N"].ToString());
            ObscuredInt s10_challenge = int.Parse(character["rows"][0]["challenge_success_count"][0]["s91_100_challenge_Count"]["N"].ToString());
            ObscuredInt s10_success = int.Parse(character["rows"][0]["challenge_success_count"][0]["s91_100_success_Count"]["N"].ToString());

            ObscuredString String_Stage_SET = string.Empty;
            // The floor here is the next block's first floor, so floor 11 credits stage_1_10 with
            // one success and one attempt.
            switch ((int)player.myfloor_int)
            {
                case 11:
                    String_Stage_SET = "stage_1_10";
                    my_stage_1_10_s++;
                    my_challenge++;
                    break;
                case 21:
                    String_Stage_SET = "stage_11_20";
                    my_stage2_s++;
                    s2_Challenge++;
                    break;
                case 31:
                    String_Stage_SET = "stage_21_30";
                    my_s3_success++;
                    s3_challenge++;
                    break;
                case 41:
                    String_Stage_SET = "stage_31_40";
                    my_stage4_success++;
                    my_stage4_challenge++;
                    break;
                case 51:
                    String_Stage_SET = "stage_41_50";
                    my_stage5_success++;
                    s5_challenge++;
                    break;
                case 61:
                    String_Stage_SET = "stage_51_60";
                    my_stage6_success++;
                    my_stage6_challenge++;
                    break;
                case 71:
                    String_Stage_SET = "stage_61_70";
                    my_s7_success++;
                    my_s7_challenge++;
                    break;
                case 81:
                    String_Stage_SET = "stage_71_80";
                    my_s8_success++;
                    my_s8_challenge++;
                    break;
                case 91:
                    String_Stage_SET = "stage_81_90";
                    s9_success++;
                    s9_challenge++;
                    break;
                case 101:
                    String_Stage_SET = "stage_91_100";
                    s10_success++;
                    s10_challenge++;
                    break;
            }
            ObscuredFloat public_story_Time = 0;
            // The value from the last row checked wins. A row with the key contributes rows[0]'s
            // stored time, and a row without it contributes 999999, so any positive clear time
            // beats a missing record.
            for (int i = 0; i < publicTable_Json["rows"].Count; i++)
            {
                if (publicTable_Json["rows"][i].Keys.Contains(String_Stage_SET))
                {
                    public_story_Time = float.Parse(publicTable_Json["rows"][0][String_Stage_SET]["N"].ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    public_story_Time = 999999f;
                }
            }

            // The stored best is overwritten only when strictly slower than this clear, and the
            // time is sent as a double.
            if (public_story_Time > (float)timer.timeCount)
            {
                Param param3 = new Param();
                param3.Add(String_Stage_SET, (double)timer.timeCount);
                Backend.GameInfo.Update("Public_Info", public_inDate, param3);
            }
          
            Dictionary<string, int> Point = new Dictionary<string, int>
             {
                {"s1_10_challenge_Count", my_challenge },
                {"s1_10_success_Count",my_stage_1_10_s},
                {"s11_20_challenge_Count",s2_Challenge },
                {"s11_20_success_Count",my_stage2_s},
                {"s21_30_challenge_Count",s3_challenge },
                {"s21_30_success_Count",my_s3_success },
                {"s31_40_challenge_Count",my_stage4_challenge },
                {"s31_40_success_Count",my_stage4_success },
                {"s41_50_challenge_Count",s5_challenge },
                {"s41_50_success_Count",my_stage5_success },
                {"s51_60_challenge_Count",my_stage6_challenge },
                {"s51_60_success_Count",my_stage6_success },
                {"s61_70_challenge_Count",my_s7_challenge },
                {"s61_70_success_Count",my_s7_success },
                {"s71_80_challenge_Count",my_s8_challenge },
                {"s71_80_success_Count",my_s8_success },
                {"s81_90_challenge_Count",s9_challenge },
                {"s81_90_success_Count",s9_success },
                {"s91_100_challenge_Count",s10_challenge },
                {"s91_100_success_Count",s10_success },
             };
            param.Add("challenge_success_count", Point);
        }

        // Success_count is the snapshot value plus one, written synchronously together with the
        // challenge counters.
        param.Add("Success_count", int.Parse(character["rows"][0]["Success_count"]["N"].ToString()) + 1);
        Backend.GameInfo.Update("character", inDate2, param);


        Param param2 = new Param();

        // New coins are the cached item_Json coin plus the reward (already doubled if the ad was
        // claimed) plus the character bonus. Example: 1000 + 1540 + 770 writes 3310. The base is
        // item_Json, not save_coin.
        param2.Add("coin", int.Parse(item_Json["rows"][0]["coin"]["N"].ToString()) + random + chr_Ablity_Coin_Plus);
        Backend.GameInfo.Update("item", inDate, param2);
    }


}

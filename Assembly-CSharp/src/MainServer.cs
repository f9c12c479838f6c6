/*
 * Runs the main-menu economy against the BackEnd SDK's private "item" table. Balances are read
 * from row 0 of that table, where numbers sit under "N" and strings under "S". Each write is
 * followed by a re-read into item_Json, and the on-screen labels are refreshed from that copy.
 * Shop buttons call a Shop_* setter that stages the cost and reward in private fields; YesPurchase
 * and then Purchase check the balance, deduct, grant and log. Store-purchase callbacks credit gems
 * directly. Awake, Start and Day_Map_Check handle the timed work: refilling hearts every ten
 * minutes and paying out the monthly gem package.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using BackEnd;
using static BackEnd.Util.FinishChecker;
using UnityEngine.Purchasing;

public class MainServer : MonoBehaviour
{

    /// <summary>
    /// Multiplier written by Purchase's "set1"/"set2" branches: it ends up equal to the number of
    /// characters in the bundle that were newly unlocked, with a minimum of 1. Single-character
    /// purchases reset it to 1.
    /// </summary>
    [HideInInspector] public ObscuredInt set_hp_x = 1;

    [HideInInspector] public MainServer_Potion mainServer_Potion;
    [HideInInspector] public MainServer_Chr mainServer_Chr;
    [HideInInspector] public Main_Server_Chr_Select main_Server_Chr_Select;
    public Text heart_amount;
    [HideInInspector] public Text gem_amount;
    [HideInInspector] public Text coin_amount;
    public Text hp_amount;
    [HideInInspector] public GameObject warningPopUp, CheckPurchasePopUp;
    [HideInInspector] public Text CheckPurchasePopUp_Text, waringText;
    /// <summary>
    /// Staged purchase state filled by the Shop_* setters and read by Purchase. consumption is the
    /// price, increase is the amount granted, and layer_one picks the grant branch. With layer_one
    /// 1 the amount is added to a top-level numeric column; with 2 it goes to shields or
    /// characters; any other value, here 3, means the probability reset or the nickname change.
    /// </summary>
    ObscuredFloat consumption;
    ObscuredInt increase, layer_one;
    /// <summary>
    /// decrease_coin_or_gem names the currency column to charge ("coin" or "gem"). increase_what
    /// names the column or character key to grant. what_potion_or_chr splits layer 2 into the
    /// shield path ("potion") and the character path ("chr").
    /// </summary>
    ObscuredString decrease_coin_or_gem, increase_what, what_potion_or_chr;
    /// <summary>
    /// Row key of the player's item record, read from item_Json in Start. Every
    /// Backend.GameInfo.Update on "item" in this class targets it, except the character-count
    /// write, which uses mainServer_Chr.inDate.
    /// </summary>
    [HideInInspector] public ObscuredString inDate;
    /// <summary>
    /// Cached server reply for the item table. Methods re-read it after each Update so that later
    /// reads and label refreshes see the new values rather than the ones fetched before the write.
    /// </summary>
    public JsonData item_Json;
    /// <summary>
    /// Set by the random character draws and cleared only at the end of Random_Result. While it is
    /// true, Purchase shows the draw animation instead of the plain confirmation popup, and the
    /// queen grant skips its star requirement.
    /// </summary>
    [HideInInspector] public ObscuredBool random_check;
    [HideInInspector] public Image white_fade;
    [HideInInspector] public MainSound mainSound;

    [HideInInspector] public Text nickNameText;
    [HideInInspector] public Text checkNinkNamteText;
    [HideInInspector] public GameObject nickNameSetPopUp;
    [HideInInspector] public RankController rankController;

    /// <summary>
    /// Adds how_increase gems to the server balance and refreshes the gem label. It then writes a
    /// log entry: with inapp true the entry records the balance before and after; with both flags
    /// false the entry carries a hack flag; with cupon true and inapp false nothing is logged.
    /// </summary>
    public void Increase_Gem(ObscuredInt how_increase, ObscuredBool inapp, ObscuredBool cupon)
    {
        // The balance is re-read from the server first, so the addition starts from the current
        // stored value rather than from an older cached copy.
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        ObscuredInt mygem = int.Parse(item_Json["rows"][0]["gem"]["N"].ToString());

        Param param2 = new Param();
        param2.Add("gem", mygem + how_increase);
        Backend.GameInfo.Update("item", inDate, param2);
        // The re-read has to come before Gem_Update and before the After_Gem log value below,
        // because both read the cached JSON.
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        Gem_Update();

        if (inapp)
        {
            Param param = new Param();
            param.Add("Previous_Gem", (int)mygem);
            param.Add("After_Gem", item_Json["rows"][0]["gem"]["N"].ToString());

            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param);
        }
        else if (!cupon)
        {
            Param param = new Param();
            param.Add("hack", true);

            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param);
        }
    }
    /// <summary>
    /// Adds how_increase to the coin column without re-reading item_Json or touching the label.
    /// Gift_Box re-reads and calls Coin_Update itself after calling this.
    /// </summary>
    public void Increase_Coin(ObscuredInt how_increase)
    {
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

        Param param2 = new Param();
        param2.Add("coin", int.Parse(item_Json["rows"][0]["coin"]["N"].ToString()) + how_increase);
        Backend.GameInfo.Update("item", inDate, param2);
    }

    /// <summary>
    /// Pauses the background music for the length of the random-draw clip minus 2.5 seconds, then
    /// hands playback back to MainSound.MusicSound. Both reward animations start it by name.
    /// </summary>
    IEnumerator Pause_BackGround_Sound()
    {
        mainSound.backGoundMusic.Pause();

        yield return new WaitForSeconds(mainSound.randomSound.clip.length - 2.5f);

        mainSound.MusicSound();
    }

    public GameObject blakc_fade, day_Reward, day_Reward_Gem, day_Reward_x;
    public Text day_Reward_Text; //day_Reward

    public GameObject shop_Month_Gem, shop_Remove_Ad, shop_Unlimited_Life;

    public System.DateTime current_time;
    /// <summary>
    /// Set by Check_Month_Gem when a daily package payout happened, and consumed by
    /// Month_Gem_Effect_Co to show the payout popup once.
    /// </summary>
    ObscuredBool Month_Gem_Check;
    public GameObject star_queen;
    public Main_Server_Gift main_Server_Gift;

    /// <summary>
    /// Reveal sequence for a random character draw. Started from Purchase once the currency has
    /// been deducted and the character granted. It fades a white overlay in, writes a localized
    /// "got X" line into the character-select description text, and then fades the overlay out.
    /// </summary>
    IEnumerator Random_Result()
    {
        resouce.SetActive(false);
        StartCoroutine("Pause_BackGround_Sound");

        white_fade.gameObject.SetActive(true);

        Color startColor = white_fade.color;

        // Alpha rises by 0.65 per second, so a fully transparent overlay takes about 1/0.65 ≈ 1.54
        // seconds to become opaque before the result is shown.
        while (startColor.a < 1)
        {
            startColor.a += 0.65f * Time.deltaTime;
            white_fade.color = startColor;
            yield return null;
        }
        main_Server_Chr_Select.chr_Shop_Coin.SetActive(false);
        main_Server_Chr_Select.chr_Shop_Gem.SetActive(false);
        // sb2 is a builder owned by Main_Server_Chr_Select and shared with it, so its contents are
        // removed again after the text is copied out.
        main_Server_Chr_Select.sb2.Append("\n");
        if (gameManager.nation == "en")
        {
            main_Server_Chr_Select.sb2.Append("<color=#ffffff>Got </color>");
        }
        // Each character key calls its matching display method on the select screen and appends
        // that character's localized name. The menu rows run from 17 for black_knight to 32 for
        // princess, in the same order as the random-draw tables below.
        switch (increase_what)
        {
            case "black_knight":
                main_Server_Chr_Select.Shop_Black_knight();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[17][GameManager.gameManager.nation].ToString());
                break;
            case "white_knight":
                main_Server_Chr_Select.Shop_White_knight();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[18][GameManager.gameManager.nation].ToString());
                break;
            case "king_knight":
                main_Server_Chr_Select.Shop_King_knight();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[19][GameManager.gameManager.nation].ToString());
                break;
            case "king_women_knigh":
                main_Server_Chr_Select.Shop_King_women_knigh();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[20][GameManager.gameManager.nation].ToString());
                break;
            case "king_Sentry":
                main_Server_Chr_Select.Shop_King_Sentry();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[21][GameManager.gameManager.nation].ToString());
                break;
            case "skeleton_king":
                main_Server_Chr_Select.Shop_Skeleton_king();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[22][GameManager.gameManager.nation].ToString());
                break;
            case "skeleton_knight":
                main_Server_Chr_Select.Shop_Skeleton_knight();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[23][GameManager.gameManager.nation].ToString());
                break;
            case "skeleton_Sentry":
                main_Server_Chr_Select.Shop_Skeleton_Sentry();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[24][GameManager.gameManager.nation].ToString());
                break;
            case "grand":
                main_Server_Chr_Select.Shop_Grand();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[25][GameManager.gameManager.nation].ToString());
                break;
            case "skeleton":
                main_Server_Chr_Select.Shop_Skeleton();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[26][GameManager.gameManager.nation].ToString());
                break;
            case "merry":
                main_Server_Chr_Select.Shop_Merry();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[27][GameManager.gameManager.nation].ToString());
                break;
            case "duver":
                main_Server_Chr_Select.Shop_Duver();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[28][GameManager.gameManager.nation].ToString());
                break;
            case "durabel":
                main_Server_Chr_Select.Shop_Durabel();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[29][GameManager.gameManager.nation].ToString());
                break;
            case "king":
                main_Server_Chr_Select.Shop_King();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[30][GameManager.gameManager.nation].ToString());
                break;
            case "queen":
                main_Server_Chr_Select.Shop_Queen();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[31][GameManager.gameManager.nation].ToString());
                break;
            case "princess":
                main_Server_Chr_Select.Shop_Princess();
                main_Server_Chr_Select.sb2.Append(GameManager.gameManager.menu[32][GameManager.gameManager.nation].ToString());
                break;
        }

        main_Server_Chr_Select.descriptionText.gameObject.SetActive(true);
        main_Server_Chr_Select.descriptionText.fontSize = 62;

        if (gameManager.nation == "en")
        {
            main_Server_Chr_Select.descriptionText.fontStyle = FontStyle.Normal;
        }
        else
        {
            main_Server_Chr_Select.descriptionText.fontStyle = FontStyle.Bold;
            if (gameManager.nation == "ko")
            {
                // In Korean the name comes first and this fixed suffix follows it. English puts
                // "Got " before the name instead (see above).
                main_Server_Chr_Select.sb2.Append("<color=#ffffff><b>이</b>(<b>가</b>) <b>나왔습니다</b></color>");
            }
            else
            {
                main_Server_Chr_Select.sb2.Append("<color=#ffffff><b>獲得</b></color>");
            }
        }

        main_Server_Chr_Select.sb2.Append("<color=#ffffff>!!</color>");

        main_Server_Chr_Select.descriptionText.text = main_Server_Chr_Select.sb2.ToString();

        // Clears the shared builder so that the next message does not start with this one's text.
        main_Server_Chr_Select.sb2.Remove(0, main_Server_Chr_Select.sb2.Length);

        blakc_fade2.SetActive(true);

        yield return new WaitForSeconds(0.7f);

        // Fade-out runs at 6 alpha per second, about 0.17 seconds from fully opaque, after a
        // 0.7-second hold on the revealed result.
        while (startColor.a > 0)
        {
            startColor.a -= 6 * Time.deltaTime;
            white_fade.color = startColor;
            yield return null;
        }

        // Clearing the flag here, at the very end, keeps Purchase treating the draw as random
        // until the animation has finished.
        random_check = false;
        white_fade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Gift box reveal. It plays the draw sound, fades the white overlay in, and shows the
    /// day-reward popup with a localized message built from what and the staged increase. It then
    /// fades back out. It runs after Gift_Box has already granted the reward.
    /// </summary>
    IEnumerator Gift_Box_Co(ObscuredString what)
    {
        mainSound.randomSound.Play();

        StartCoroutine("Pause_BackGround_Sound");

        white_fade.gameObject.SetActive(true);

        Color startColor = white_fade.color;

        while (startColor.a < 1)
        {
            startColor.a += 0.65f * Time.deltaTime;
            white_fade.color = startColor;
            yield return null;
        }

        main_Server_Chr_Select.chr_Shop_Coin.SetActive(false);
        main_Server_Chr_Select.chr_Shop_Gem.SetActive(false);

        if (gameManager.nation == "en")
        {
            main_Server_Chr_Select.sb2.Append("<color=#ffffff>Got </color>");
        }

        main_Server_Chr_Select.descriptionText.gameObject.SetActive(true);
        main_Server_Chr_Select.descriptionText.fontSize = 62;

        if (gameManager.nation == "en")
        {
            main_Server_Chr_Select.descriptionText.fontStyle = FontStyle.Normal;
        }
        else
        {
            main_Server_Chr_Select.descriptionText.fontStyle = FontStyle.Bold;
            if (gameManager.nation == "ko")
            {
                // The Korean message embeds the reward label and the amount taken from the
                // increase field. The English branch adds only "Got " and shows no amount.
                main_Server_Chr_Select.sb2.Append("<b>선물상자</b>" + "\n" + "<size=60><color=#ffffff><b>" + what + "</b> " + increase + "<b>개 획득</b>!</color></size>");
            }
            else
            {
                main_Server_Chr_Select.sb2.Append("<color=#ffffff><b>獲得</b></color>");
            }
        }

        // Unlike Random_Result, the text goes to the day-reward popup, and sb2 is cleared straight
        // after so that it does not leak into the next message.
        day_Reward_Text.text = main_Server_Chr_Select.sb2.ToString();
        main_Server_Chr_Select.sb2.Remove(0, main_Server_Chr_Select.sb2.Length);
        blakc_fade.gameObject.SetActive(true);
        day_Reward.SetActive(true);
        day_Reward_x.SetActive(true);
        day_Reward_Text.gameObject.SetActive(true);

        main_Server_Chr_Select.chr_Purchase_Particle.Play();

        yield return new WaitForSeconds(0.7f);

        while (startColor.a > 0)
        {
            startColor.a -= 6 * Time.deltaTime;
            white_fade.color = startColor;
            yield return null;
        }
        white_fade.gameObject.SetActive(false);
    }

    public GameObject resouce;
    [HideInInspector] public GameManager gameManager;
    public static MainServer mainServer_static;
    public Image gift_Image;
    public Sprite life_sprite, Shiled_sprite, coin_sprite, gem_sprite, star_sprite;
    public GameObject blakc_fade2;
    public ObscuredBool review_check;
    public Main_Ad main_Ad;

    /// <summary>
    /// Awake runs before Start, so the item row is loaded here and is ready when Start reads inDate
    /// from it. It also publishes this instance through mainServer_static.
    /// </summary>
    void Awake()
    {
        Backend.Initialize(backendCallback);

        mainServer_static = this;

        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

        // A row without save_time gets one set to the server's UTC time minus one day. The first
        // heart check then sees at least 1440 elapsed minutes and refills hearts fully.
        if (item_Json["rows"][0].Keys.Contains("save_time") == false)
        {
            var date = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()).AddDays(-1);

            Param save_time = new Param();
            save_time.Add("save_time", date.ToString());

            Backend.GameInfo.Update("item", item_Json["rows"][0]["inDate"]["S"].ToString(), save_time);
            item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
            Debug.Log("필드생성");
        }
    }
    /// <summary>
    /// Initialization callback: it stops when the SDK reports it is not initialized, and otherwise
    /// does nothing further.
    /// </summary>
    private void backendCallback()
    {
        if (!Backend.IsInitialized)
        {
            return;
        }
    }
    /// <summary>
    /// Takes the row key from the JSON loaded in Awake, fills the coin, gem and heart labels, and
    /// checks the monthly package and the shop offers. stage_check is reset to false before any of
    /// this.
    /// </summary>
    void Start()
    {
        GameManager.stage_check = false;

        inDate = item_Json["rows"][0]["inDate"]["S"].ToString();

        Coin_Update();
        Gem_Update();
        Heart_Update();
        Check_Month_Gem();
    }

    /// <summary>
    /// Shows the warning popup with menu entry 207 and plays the button sound; nothing is changed
    /// on the server.
    /// </summary>
    public void Inven_Star()
    {
        warningPopUp.SetActive(true);
        waringText.text = GameManager.gameManager.menu[207][GameManager.gameManager.nation].ToString();
        mainSound.ButtonSound();
    }

    /// <summary>
    /// gift_Box_Check is true while a gift-box reward goes through YesPurchase/Purchase, so that
    /// Purchase skips its coin sound and confirmation popup. gift_Box_Check2 is set alongside it
    /// and is public for other components. ad_Check lets one gift box be opened without spending
    /// stars.
    /// </summary>
    ObscuredBool gift_Box_Check;
    public ObscuredBool gift_Box_Check2;
    public ObscuredBool ad_Check;

    /// <summary>
    /// Opens a gift box. It costs 10 stars, unless ad_Check is set, in which case ad_Check is used
    /// up instead. One of five rewards is rolled, the reveal animation starts and a Gift_Box log
    /// entry is written. With fewer than 10 stars and no ad credit, it shows warning 187 instead.
    /// </summary>
    public void Gift_Box()
    {
        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

        // "> 9" on an integer means at least 10 stars, the amount deducted just below.
        if (int.Parse(item_Json["rows"][0]["Star"]["N"].ToString()) > 9 || ad_Check)
        {
            gift_Box_Check2 = true;
            gift_Box_Check = true;

            ObscuredString what = string.Empty;

            if (!ad_Check)
            {
                Param param = new Param();
                param.Add("Star", int.Parse(item_Json["rows"][0]["Star"]["N"].ToString()) - 10);

                Backend.GameInfo.Update("item", inDate, param);
            }
            else
            {
                ad_Check = false;
            }

            item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

            // Rewrites the star label as "x N" from the fresh server value and lets the potion and
            // gift components refresh their own state.
            mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
            mainServer_Potion.sb.Append("x ");
            mainServer_Potion.sb.Append(item_Json["rows"][0]["Star"]["N"].ToString());
            mainServer_Potion.star_text.text = mainServer_Potion.sb.ToString();

            mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
            mainServer_Potion.CheckZero();

            main_Server_Gift.Gift_Box_Update();

            // Random.Range with integer bounds excludes the upper bound, so the roll is 1 to 100.
            // Each of the five bands below covers 20 values.
            ObscuredInt what_reward = UnityEngine.Random.Range(1, 101);

            // Shield reward: Shop_Shield_5 stages a shield purchase, then increase is overwritten
            // with 1 or 2. After consumption is zeroed at the end, YesPurchase grants those 1–2
            // shields for free through Purchase's layer-2 potion path.
            if (what_reward <= 20)
            {
                Shop_Shield_5();
                increase = UnityEngine.Random.Range(1, 3);
                gift_Image.sprite = Shiled_sprite;
                what = "쉴드";
            }
            else if (what_reward > 20 && what_reward <= 40)
            {
                // Gem reward of 10–50, credited directly with cupon true so no log entry is
                // written. gift_Box_Check is cleared because Purchase is not used for this reward.
                increase = UnityEngine.Random.Range(10, 51);
                Increase_Gem(increase, false, true);
                gift_Image.sprite = gem_sprite;
                what = "보석";
                gift_Box_Check = false;
            }
            else if (what_reward > 40 && what_reward <= 60)
            {
                // Coin reward of 300–1500. Increase_Coin does not refresh the cache, so the
                // re-read here is needed before Coin_Update.
                increase = UnityEngine.Random.Range(300, 1501);
                Increase_Coin(increase);
                item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                Coin_Update();
                gift_Image.sprite = coin_sprite;
                what = "코인";
                gift_Box_Check = false;
            }
            else if (what_reward > 60 && what_reward <= 80)
            {
                // Star reward of 5–15, written straight to the Star column on top of the value
                // already reduced by the 10-star cost. For example, 12 stars, pay 10, roll 7
                // leaves 9.
                increase_what = "star";

                Param param_gift = new Param();
                increase = UnityEngine.Random.Range(5, 16);
                param_gift.Add("Star", int.Parse(item_Json["rows"][0]["Star"]["N"].ToString()) + increase);

                Backend.GameInfo.Update("item", inDate, param_gift);

                item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
                mainServer_Potion.sb.Append("x ");
                mainServer_Potion.sb.Append(item_Json["rows"][0]["Star"]["N"].ToString());
                mainServer_Potion.star_text.text = mainServer_Potion.sb.ToString();

                mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
                mainServer_Potion.CheckZero();

                main_Server_Gift.Gift_Box_Update();
                gift_Box_Check = false;
                gift_Image.sprite = star_sprite;
                what = "스타";
            }
            else if (what_reward > 80 && what_reward <= 100)
            {
                // The heart reward is given only when no row carries Unlimited_Life and the stored
                // heart count is 9 or below. Otherwise check_index is non-zero and the roll falls
                // back to the 1–2 shield reward.
                ObscuredInt check_index = 0;
                for (int i = 0; i < item_Json["rows"].Count; i++)
                {
                    if (item_Json["rows"][i].Keys.Contains("Unlimited_Life") == true)
                    {
                        check_index++;
                    }
                }
                if (int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) > 9)
                {
                    check_index++;
                }

                if (check_index == 0)
                {
                    // Shop_heart_1 stages an s_heart grant; the random 1–3 then replaces its
                    // staged amount of 15 as the number added.
                    Shop_heart_1();
                    increase = UnityEngine.Random.Range(1, 4);
                    gift_Image.sprite = life_sprite;
                    what = "생명력";
                }
                else
                {
                    Debug.Log(what_reward + "zz");
                    Debug.Log("한번더");
                    Shop_Shield_5();
                    increase = UnityEngine.Random.Range(1, 3);
                    what = "쉴드";
                    gift_Image.sprite = Shiled_sprite;
                }
            }

            // Whatever the setters staged, the gift box charges nothing: a zero coin price always
            // passes Purchase's balance check.
            decrease_coin_or_gem = "coin";
            consumption = 0;

            // Only the shield and heart rewards leave gift_Box_Check set, so only they go through
            // Purchase to grant their item.
            if (gift_Box_Check)
            {
                YesPurchase();
            }

            StartCoroutine(Gift_Box_Co(what));

            // Logs the raw roll, the Korean reward label and the amount; for the gem and coin
            // rewards these are the values just granted.
            Param param_Log = new Param();
            param_Log.Add("random", (int)what_reward);
            param_Log.Add("what", what);
            param_Log.Add("increase", (int)increase);
            Backend.GameInfo.InsertLog("Gift_Box", param_Log);
        }
        else 
        {
            // Not enough stars and no ad credit: only the warning is shown, and nothing is
            // deducted.
            if (gameManager.nation == "en")
            {
                waringText.fontStyle = FontStyle.Normal;
            }
            else
            {
                waringText.fontStyle = FontStyle.Bold;
            }
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[187][GameManager.gameManager.nation].ToString();
            mainSound.ButtonSound();
        }
    }
    /// <summary>
    /// Writes a fire-and-forget "OnePunch" log entry with Check set to 0; the callback ignores the
    /// result.
    /// </summary>
    public void OnePunch_log()
    {
        Param param_Log = new Param();
        param_Log.Add("Check", 0);
        Backend.GameInfo.InsertLog("OnePunch", param_Log, (callback) =>
        {
            return;
        });
    }

    /// <summary>
    /// Refreshes current_time from the server's UTC clock rather than the device clock.
    /// </summary>
    public void Update_Time()
    {
        current_time = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
    }

    /// <summary>
    /// Refills hearts at one every ten minutes since save_time, capped at 5, and moves save_time
    /// forward so that the leftover minutes carry over. In every branch that does not refill, it
    /// starts Month_Gem_Effect so that a pending package popup can show.
    /// </summary>
    void Check_day()
    {
        var save_time = System.DateTime.Parse(item_Json["rows"][0]["save_time"]["S"].ToString());
        current_time = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());

        var result_age = current_time - save_time;
        // Converts the elapsed span into whole minutes. For example, 1 day, 2 hours and 5 minutes
        // gives 1440 + 120 + 5 = 1565.
        ObscuredInt result_total = result_age.Days * 1440 + result_age.Hours * 60 + result_age.Minutes;


        // Minutes needed per heart.
        ObscuredInt what_minute = 10;


        // A refill needs at least ten minutes elapsed, a floor value other than "1", and a
        // combined heart plus s_heart total under 5.
        if (result_total >= what_minute && main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString() != "1" && int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) < 5)
        {
            // Checks every row for Unlimited_Life. The refill itself reads and writes row 0
            // through inDate.
            for (int i = 0; i < item_Json["rows"].Count; i++)
            {
                if (!item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
                {
                    ObscuredInt what_heart = int.Parse(item_Json["rows"][0]["heart"]["N"].ToString());

                    if (what_heart < 5)
                    {
                        // Example: save_time 12:00 and now 12:37 gives 37 minutes, so 37 / 10 = 3
                        // hearts. One heart becomes 4, and save_time moves to 12:30, so the
                        // remaining 7 minutes count toward the next heart.
                        ObscuredInt what_minute2 = result_total / what_minute;

                        what_heart += what_minute2;

                        if (what_heart > 5)
                        {
                            what_heart = 5;
                        }

                        Param param = new Param();
                        param.Add("heart", (int)what_heart);

                        // When the cap is reached, the timer restarts from now, so time spent at
                        // full hearts does not build up extra refills.
                        if (what_heart == 5)
                        {
                            param.Add("save_time", current_time.ToString());
                        }
                        else
                        {
                            param.Add("save_time", save_time.AddMinutes(what_minute * (int)what_minute2).ToString());
                        }

                        Backend.GameInfo.Update("item", inDate, param);
                        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                        heart_amount.text = string.Format("{0:n0}", int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) + "/5");

                        Debug.Log("일일보상 생명력: " + what_minute2);
                        // Below the cap, the ad component restarts its countdown; at the cap, its
                        // timer text is hidden.
                        if (what_heart < 5)
                        {
                            main_Ad.Ad_Life_Check();
                        }
                        else
                        {
                            main_Ad.life_time_text.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        Month_Gem_Effect();
                    }
                }
                else
                {
                    Month_Gem_Effect();
                }
            }
        }
        else
        {
            // No refill is due. If the combined total is already 5 or more, save_time is pushed to
            // now so that the next countdown starts from this moment.
            Month_Gem_Effect();
            if (int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) >= 5)
            {
                Param param = new Param();

                param.Add("save_time", current_time.ToString());
                Backend.GameInfo.Update("item", inDate, param);
                item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
            }
            heart_amount.text = string.Format("{0:n0}", int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString()) + "/5");
        }
    }

    /// <summary>
    /// Entry point for the daily and heart timers when the floor value is not "1". Rows that have
    /// save_time run Check_day. If a row lacks it, the first such row gets a save_time set to
    /// yesterday, then Check_day runs, which results in a full refill.
    /// </summary>
    public void Day_Map_Check()
    {
        bool check = false;

        if (main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString() != "1")
        {
            for (int i = 0; i < item_Json["rows"].Count; i++)
            {
                if (item_Json["rows"][i].Keys.Contains("save_time") == true)
                {
                    Check_day();
                }
                else
                {
                    if (!check)
                    {
                        // The check flag limits this creation to one per call, even if several
                        // rows lack the field.
                        var date = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()).AddDays(-1);

                        Param save_time = new Param();
                        save_time.Add("save_time", date.ToString());

                        Backend.GameInfo.Update("item", inDate, save_time);
                        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                        Check_day();
                        Debug.Log("필드생성");
                        check = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// After 0.7 seconds, shows the day-reward popup with particles and a coin sound. The text is
    /// menu 151, then how_map, then menu 152.
    /// </summary>
    IEnumerator Day_Heart_Effect(ObscuredInt how_map)
    {
        yield return new WaitForSeconds(0.7f);

        blakc_fade.SetActive(true);
        day_Reward.SetActive(true);
        day_Reward_x.SetActive(true);
        day_Reward_Text.gameObject.SetActive(true);

        main_Server_Chr_Select.chr_Purchase_Particle.Play();

        mainSound.CoinSound();

        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        mainServer_Potion.sb.Append(gameManager.menu[151][gameManager.nation].ToString());
        mainServer_Potion.sb.Append((int)how_map);
        mainServer_Potion.sb.Append(gameManager.menu[152][gameManager.nation].ToString());

        day_Reward_Text.text = mainServer_Potion.sb.ToString();
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
    }
    /// <summary>
    /// Wrapper so that non-coroutine callers such as Check_day can start the package popup.
    /// </summary>
    public void Month_Gem_Effect()
    {
        StartCoroutine("Month_Gem_Effect_Co");
    }
    /// <summary>
    /// Shows the 60-gem package popup once, 0.7 seconds after being started, when Check_Month_Gem
    /// has set Month_Gem_Check. Otherwise it waits one frame and hides the gem reward panel.
    /// </summary>
    IEnumerator Month_Gem_Effect_Co()
    {
        if (Month_Gem_Check)
        {
            yield return new WaitForSeconds(0.7f);

            blakc_fade.SetActive(true);
            day_Reward_Gem.SetActive(true);
            day_Reward_x.SetActive(true);
            day_Reward_Text.gameObject.SetActive(true);

            main_Server_Chr_Select.chr_Purchase_Particle.Play();

            mainSound.CoinSound();

            mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
            mainServer_Potion.sb.Append(gameManager.menu[153][gameManager.nation].ToString());
            mainServer_Potion.sb.Append(60);
            mainServer_Potion.sb.Append(gameManager.menu[152][gameManager.nation].ToString());

            day_Reward_Text.text = mainServer_Potion.sb.ToString();

            // Clearing the flag means a later start, such as Check_day calling it again, only
            // hides the panel.
            Month_Gem_Check = false;
        }
        else
        {
            yield return null;
            day_Reward_Gem.SetActive(false);
        }
    }

    /// <summary>
    /// Store callback for the monthly gem package. It runs only when num is true and the BackEnd
    /// reply succeeded; otherwise it writes a hack log. It credits 500 gems and records a Month_Gem
    /// map with the purchase time and last-payout time both set to now.
    /// </summary>
    public void Shop_Month_Gem(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            for (int i = 0; i < item_Json["rows"].Count; i++)
            {
                if (!item_Json["rows"][i].Keys.Contains("Month_Gem"))
                {
                    // num is passed as inapp, so on this path it is true and the gem log records
                    // the balances before and after.
                    Increase_Gem(500, num, false);

                    var current_date = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());

                    Param param = new Param();
                    // Both timestamps start equal. Check_Month_Gem pays 60 gems once a full day
                    // has passed since month_current_time, and stops once 31 days have passed
                    // since month_save_time.
                    Dictionary<string, string> param_Test3 = new Dictionary<string, string>();
                    param_Test3.Add("month_save_time", current_date.ToString());
                    param_Test3.Add("month_current_time", current_date.ToString());
                    param.Add("Month_Gem", param_Test3);
                    Backend.GameInfo.Update("item", inDate, param);

                    shop_Month_Gem.SetActive(false);

                    warningPopUp.SetActive(true);
                    waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
                    mainSound.CoinSound();

                    Param param_Log = new Param();
                    param_Log.Add("Month_Gem", true);
                    Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
                }
            }
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Store callback for the ad-removal package: after the same success check, it adds 200 gems,
    /// then marks Remove_Ad = 1 and hides the offer for rows without that key.
    /// </summary>
    public void Shop_Remove_Ad(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(200, num, false);

            for (int i = 0; i < item_Json["rows"].Count; i++)
            {
                if (!item_Json["rows"][i].Keys.Contains("Remove_Ad"))
                {
                    Param param = new Param();
                    param.Add("Remove_Ad", 1);
                    Backend.GameInfo.Update("item", inDate, param);

                    shop_Remove_Ad.SetActive(false);

                    warningPopUp.SetActive(true);
                    waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
                    mainSound.CoinSound();

                    Param param_Log = new Param();
                    param_Log.Add("Remove_Ad", true);
                    Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
                }
            }
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }
    /// <summary>
    /// Store callback for the unlimited-life package: it adds 300 gems and marks Unlimited_Life =
    /// 1. The heart label is then set to "Full" and the ad component's life timer is stopped.
    /// </summary>
    public void Shop_Unlimited_Life(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(300, num, false);

            for (int i = 0; i < item_Json["rows"].Count; i++)
            {
                if (!item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
                {
                    Param param = new Param();
                    param.Add("Unlimited_Life", 1);
                    Backend.GameInfo.Update("item", inDate, param);

                    shop_Unlimited_Life.SetActive(false);

                    warningPopUp.SetActive(true);
                    waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
                    mainSound.CoinSound();

                    item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                    heart_amount.text = "Full";


                    Param param_Log = new Param();
                    param_Log.Add("Unlimited_Life", true);
                    Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);

                    // Started through the ad component's own MonoBehaviour, so the timer coroutine
                    // runs there rather than on this object.
                    main_Ad.StartCoroutine("StopTimer");
                }
            }
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Runs from Start. For a row holding Month_Gem it decides whether a daily payout is due. It
    /// also switches on each shop offer whose marker key is missing: Month_Gem, Remove_Ad,
    /// Unlimited_Life and Star_queen. An existing Unlimited_Life marker shows the heart label as
    /// "Full".
    /// </summary>
    public void Check_Month_Gem()
    {
        for (int i = 0; i < item_Json["rows"].Count; i++)
        {
            if (item_Json["rows"][i].Keys.Contains("Month_Gem"))
            {
                // Both dates are read from the Month_Gem map in row 0; month_save_time is the
                // purchase time and month_current_time is the last payout.
                var save_time = System.DateTime.Parse(item_Json["rows"][0]["Month_Gem"][0]["month_save_time"]["S"].ToString());
                var current_time = System.DateTime.Parse(item_Json["rows"][0]["Month_Gem"][0]["month_current_time"]["S"].ToString());
                var now_time = System.DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());

                var result_age = now_time - current_time;
                var result_total = now_time - save_time;

                // A payout needs at least one whole day since the last payout, and 1 to 30 whole
                // days since purchase. Example: bought day 0 at 10:00, now day 1 at 11:00 gives
                // both spans 1 day, so 60 gems are paid.
                if (result_age.Days > 0 && result_total.Days < 31 && result_total.Days != 0)
                {
                    Param param = new Param();
                    ObscuredInt mygem = int.Parse(item_Json["rows"][0]["gem"]["N"].ToString());
                    param.Add("gem", (int)mygem + 60);
                    Backend.GameInfo.Update("item", inDate, param);

                    Param param_2 = new Param();
                    Dictionary<string, string> param_Test3 = new Dictionary<string, string>();
                    param_Test3.Add("month_save_time", save_time.ToString());
                    param_Test3.Add("month_current_time", now_time.ToString());
                    param_2.Add("Month_Gem", param_Test3);
                    // Only the payout time moves to now; the purchase time is written back
                    // unchanged, so the 31-day window keeps its start.
                    Backend.GameInfo.Update("item", inDate, param_2);

                    item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                    Gem_Update();

                    Debug.Log("달보석지급");
                    // Raises the flag that the later Month_Gem_Effect call turns into the reward
                    // popup; the immediate warning popup below shows a fixed Korean text.
                    Month_Gem_Check = true;

                    warningPopUp.SetActive(true);
                    waringText.text = "<b>패키지 보석60개 지급</b>!";
                    mainSound.CoinSound();

                    Param param_Log = new Param();
                    param_Log.Add("Previous_Gem", (int)mygem);
                    param_Log.Add("After_Gem", item_Json["rows"][0]["gem"]["N"].ToString());

                    Backend.GameInfo.InsertLog("Month_Gem_Log", param_Log, (callback) =>
                    {
                        return;
                    });
                }
                else
                {
                    Debug.Log("하루 안지났거나, 30일 지남.");
                }
            }
            else
            {
                shop_Month_Gem.SetActive(true);
            }

            // The Remove_Ad and Unlimited_Life checks run whether or not Month_Gem is present.
            if (!item_Json["rows"][i].Keys.Contains("Remove_Ad"))
            {
                shop_Remove_Ad.SetActive(true);
            }

            if (!item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
            {
                shop_Unlimited_Life.SetActive(true);
            }
            else
            {
                heart_amount.text = "Full";
            }

            if (!item_Json["rows"][i].Keys.Contains("Star_queen"))
            {
                star_queen.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the star count as the cached server value minus number. Purchase calls it after
    /// Decrease_Star has already written the lower value but before re-reading, so the label
    /// matches the server. It then has the gift component update its own text by the same amount.
    /// </summary>
    public void Star_update(ObscuredInt number)
    {
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

        ObscuredInt result = int.Parse(item_Json["rows"][0]["Star"]["N"].ToString()) - number;
        mainServer_Potion.sb.Append("x ");
        mainServer_Potion.sb.Append((int)result);
        mainServer_Potion.star_text.text = mainServer_Potion.sb.ToString();
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

        mainServer_Potion.CheckZero();

        main_Server_Gift.Text_Update(number);
    }
    /// <summary>
    /// Formats with the "n0" pattern, which adds group separators and no decimals, for example
    /// 15300 as "15,300" under an English culture.
    /// </summary>
    public void Coin_Update()
    {
        coin_amount.text = string.Format("{0:n0}", int.Parse(item_Json["rows"][0]["coin"]["N"].ToString()));
    }

    /// <summary>
    /// Shows the combined heart and s_heart total out of 5. Purchased s_heart can push it past the
    /// cap, for example 3 + 15 shows "18/5".
    /// </summary>
    public void Heart_Update()
    {
        heart_amount.text = string.Format("{0:n0}", int.Parse(item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item_Json["rows"][0]["s_heart"]["N"].ToString())) + "/5";
    }

    public void Gem_Update()
    {
        gem_amount.text = string.Format("{0:n0}", int.Parse(item_Json["rows"][0]["gem"]["N"].ToString()));
    }

    /// <summary>
    /// Writes Star = start_amount - 50 for the queen purchase. The caller has already checked
    /// start_amount &gt;= 50, and item_Json is not re-read here.
    /// </summary>
    void Decrease_Star(ObscuredInt start_amount)
    {
        Param param = new Param();
        param.Add("Star", start_amount - 50);

        Backend.GameInfo.Update("item", inDate, param);
    }

    /// <summary>
    /// Opens the purchase confirmation popup with the standard prompt, menu entry 104.
    /// </summary>
    public void Confirm_Purchase_Intention()
    {
        CheckPurchasePopUp.SetActive(true);
        CheckPurchasePopUp_Text.text = GameManager.gameManager.menu[104][GameManager.gameManager.nation].ToString();
    }

    /// <summary>
    /// Builds the nickname confirmation text as menu 133, then the typed name, then menu 108, and
    /// switches to normal font weight for English.
    /// </summary>
    public void Nick()
    {
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        mainServer_Potion.sb.Append(GameManager.gameManager.menu[133][GameManager.gameManager.nation].ToString());
        mainServer_Potion.sb.Append(nickNameText.text);
        mainServer_Potion.sb.Append(GameManager.gameManager.menu[108][GameManager.gameManager.nation].ToString());

        checkNinkNamteText.text = mainServer_Potion.sb.ToString();
        if (gameManager.nation == "en")
        {
            checkNinkNamteText.fontStyle = FontStyle.Normal;
        }
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
    }

    /// <summary>
    /// Validates the typed nickname, registers it with BMember.CreateNickname and, on success,
    /// charges it through Purchase. Purchase uses the state staged by Shop_NickName_Change_off,
    /// with layer_one 3 and a 100-gem price.
    /// </summary>
    public void NickNameSet()
    {
        nickNameSetPopUp.SetActive(true);
        // The pattern deletes runs of characters that are not ASCII letters, digits or Hangul
        // syllables. Any such character makes the result differ from the input: "ab_c" becomes
        // "abc", so that name is rejected below.
        ObscuredString result = Regex.Replace(nickNameText.text, @"[^a-zA-Z0-9가-힣]{1,10}", String.Empty, RegexOptions.Singleline);
        warningPopUp.SetActive(true);

        if (gameManager.nation == "en")
        {
            waringText.fontStyle = FontStyle.Normal;
        }
        else
        {
            waringText.fontStyle = FontStyle.Bold;
        }

        // An empty name or one with any disallowed character is cleared and shows warning 109; no
        // server call is made.
        if (!nickNameText.text.Equals((string)result) || nickNameText.text == string.Empty)
        {
            nickNameText.text.Remove(0, nickNameText.text.Length);
            nickNameText.text = string.Empty;
            waringText.text = GameManager.gameManager.menu[109][GameManager.gameManager.nation].ToString();
        }
        else
        {
            var Check = BackEnd.Backend.BMember.CreateNickname(nickNameText.text);

            // A 409 reply means the name could not be registered because it conflicts with an
            // existing one; the player is shown warning 112 and nothing is charged.
            if (Check.GetStatusCode() == "409")
            {
                warningPopUp.SetActive(true);
                waringText.text = GameManager.gameManager.menu[112][GameManager.gameManager.nation].ToString();
            }
            else
            {
                // The gem charge happens only after the name was accepted. Purchase's layer-3
                // branch then shows the nickname confirmation message.
                Purchase();

                nickNameSetPopUp.SetActive(false);

                main_Server_Chr_Select.nickname.text = nickNameText.text;
                if (main_Server_Chr_Select.IsHangul(main_Server_Chr_Select.nickname.text))
                {
                    main_Server_Chr_Select.nickname.fontStyle = FontStyle.Bold;
                }
                else
                {
                    main_Server_Chr_Select.nickname.fontStyle = FontStyle.Normal;
                }
            }
        }

    }
    /// <summary>
    /// Confirm-button handler. Every staged purchase except the nickname change goes straight to
    /// Purchase. For the nickname, it only checks that the balance covers the price and opens the
    /// name popup; the charge comes later from NickNameSet.
    /// </summary>
    public void YesPurchase()
    {
        warningPopUp.SetActive(false);
        if (increase_what != "nickname_change")
        {
            Purchase();
        }
        else
        {
            item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
            // The currency column is chosen by the staged decrease_coin_or_gem, so the same check
            // works for coin and gem prices.
            ObscuredFloat mygem = float.Parse(item_Json["rows"][0][(string)decrease_coin_or_gem]["N"].ToString());
            if (mygem >= consumption)
            {
                nickNameSetPopUp.SetActive(true);
            }
            else
            {
                warningPopUp.SetActive(true);

                mainSound.ButtonSound();

                if (decrease_coin_or_gem == "coin")
                {
                    waringText.text = waringText.text = GameManager.gameManager.menu[128][GameManager.gameManager.nation].ToString();
                }
                else
                {
                    waringText.text = waringText.text = GameManager.gameManager.menu[129][GameManager.gameManager.nation].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Stages the 100-gem nickname change. It uses layer_one 3 and leaves increase at 0, because
    /// the reward is the name, not a column value.
    /// </summary>
    public void Shop_NickName_Change_off()
    {
        decrease_coin_or_gem = "gem";
        CheckPurchasePopUp_Text.text = GameManager.gameManager.menu[103][GameManager.gameManager.nation].ToString();

        increase_what = "nickname_change";
        layer_one = 3;
        consumption = 100;
        increase = 0;
    }
    /// <summary>
    /// Stages the 100-gem reset that Purchase's layer-3 branch runs: it zeroes the challenge and
    /// success counters and recalculates rankings.
    /// </summary>
    public void Shop_Initialization_Probability()
    {
        decrease_coin_or_gem = "gem";
        CheckPurchasePopUp_Text.text = GameManager.gameManager.menu[103][GameManager.gameManager.nation].ToString();

        increase_what = "initialization_probability";
        layer_one = 3;
        consumption = 100;
        increase = 0;
    }

    /// <summary>
    /// Stages 15 s_heart for 100 gems. If any row has Unlimited_Life, it closes the confirmation
    /// and shows warning 190 instead.
    /// </summary>
    public void Shop_heart_1()
    {
        for (int i = 0; i < item_Json["rows"].Count; i++)
        {
            if (!item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
            {
                decrease_coin_or_gem = "gem";

                increase_what = "s_heart";

                layer_one = 1;
                consumption = 100;

                increase = 15;
            }
            else
            {
                CheckPurchasePopUp.SetActive(false);
                warningPopUp.SetActive(true);
                waringText.text = GameManager.gameManager.menu[190][GameManager.gameManager.nation].ToString();
            }
        }
    }

    /// <summary>
    /// Same as Shop_heart_1, with 50 s_heart for 300 gems.
    /// </summary>
    public void Shop_heart_10()
    {
        for (int i = 0; i < item_Json["rows"].Count; i++)
        {
            if (!item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
            {
                decrease_coin_or_gem = "gem";

                increase_what = "s_heart";

                layer_one = 1;
                consumption = 300;

                increase = 50;
            }
            else
            {
                CheckPurchasePopUp.SetActive(false);
                warningPopUp.SetActive(true);
                waringText.text = GameManager.gameManager.menu[190][GameManager.gameManager.nation].ToString();
            }
        }
    }

    /// <summary>
    /// Shield packs use layer 2 with "potion", so Purchase adds increase to the Shield entry in the
    /// nested item map. This pack is 5 shields for 100 gems; the two below are 20 for 300 and 100
    /// for 900.
    /// </summary>
    public void Shop_Shield_5()
    {
        what_potion_or_chr = "potion";

        decrease_coin_or_gem = "gem";

        increase_what = "Shield";

        layer_one = 2;
        consumption = 100;

        increase = 5;
    }

    public void Shop_Shield_20()
    {
        what_potion_or_chr = "potion";

        decrease_coin_or_gem = "gem";

        increase_what = "Shield";

        layer_one = 2;
        consumption = 300;

        increase = 20;
    }

    public void Shop_Shield_100()
    {
        what_potion_or_chr = "potion";

        decrease_coin_or_gem = "gem";

        increase_what = "Shield";

        layer_one = 2;
        consumption = 900;

        increase = 100;
    }
    /// <summary>
    /// Store callback for a gem pack. Only when num is true and the reply succeeded does it credit
    /// the pack through Increase_Gem, which logs the balances, and show the thank-you popup;
    /// otherwise it logs a hack entry. The five methods below follow the same pattern for their own
    /// amounts.
    /// </summary>
    public void InApp_Gem_100(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(100, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Same pattern for 312 gems.
    /// </summary>
    public void InApp_Gem_312(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(312, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Same pattern for 525 gems.
    /// </summary>
    public void InApp_Gem_525(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(525, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }
    /// <summary>
    /// Same pattern for 1060 gems.
    /// </summary>
    public void InApp_Gem_1060(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(1060, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Same pattern for 3210 gems.
    /// </summary>
    public void InApp_Gem_3210(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(3210, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }

    /// <summary>
    /// Same pattern for 5500 gems.
    /// </summary>
    public void InApp_Gem_5500(ObscuredBool num, BackendReturnObject num2)
    {
        if (num && num2.IsSuccess())
        {
            Increase_Gem(5500, num, false);
            warningPopUp.SetActive(true);
            waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
            mainSound.CoinSound();
        }
        else
        {
            Param param_Log = new Param();
            param_Log.Add("hack", true);
            Backend.GameInfo.InsertLog("InAPP_Gem_Log", param_Log);
        }
    }
    /// <summary>
    /// Coin packs bought with gems through layer 1. The staged increase already includes the bonus
    /// named in each method, for example 9000 + 90 = 9090 for 300 gems.
    /// </summary>
    public void Shop_Coin_3000()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 100;

        increase = 3000;
    }
    public void Shop_Coin_9000_90()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 300;

        increase = 9090;
    }
    public void Shop_Coin_15000_300()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 500;

        increase = 15300;
    }
    public void Shop_Coin_30000_900()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 1000;

        increase = 30900;
    }
    public void Shop_Coin_90000_3600()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 3000;

        increase = 93600;
    }
    public void Shop_Coin_150000_7500()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "coin";

        layer_one = 1;
        consumption = 5000;

        increase = 157500;
    }
    /// <summary>
    /// Potion purchases are staged on the layer-2 potion path, where only a Shield key changes the
    /// granted count.
    /// </summary>
    public void Shop_Blue_Potion()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "blue_potion";

        layer_one = 2;
        consumption = 990;

        what_potion_or_chr = "potion";
    }
    public void Shop_Orage_Potion()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "orange_potion";

        layer_one = 2;
        consumption = 450;

        what_potion_or_chr = "potion";
    }
    /// <summary>
    /// Ad reward: stages the blue potion at zero cost and runs Purchase immediately, with no
    /// confirmation popup.
    /// </summary>
    public void Ad_Blue_Potion()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "blue_potion";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "potion";

        Purchase();
    }
    /// <summary>
    /// Ad reward: stages the orange potion at zero cost and runs Purchase immediately.
    /// </summary>
    public void Ad_Orage_Potion()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "orange_potion";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "potion";

        Purchase();
    }

    /// <summary>
    /// Coin-priced random draw for 5400 coins. It picks one of the 13 common characters, 0–12, each
    /// with equal chance. It sets random_check so that Purchase plays Random_Result.
    /// </summary>
    public void Shop_Chr_Random_nomal_Coin()
    {
        decrease_coin_or_gem = "coin";

        layer_one = 2;
        what_potion_or_chr = "chr";
        random_check = true;

        ObscuredInt gamble_result = UnityEngine.Random.Range(0, 13);
        consumption = 5400;

        switch ((int)gamble_result)
        {
            case 0:
                increase_what = "black_knight";
                break;
            case 1:
                increase_what = "white_knight";
                break;
            case 2:
                increase_what = "king_knight";
                break;
            case 3:
                increase_what = "king_women_knigh";
                break;
            case 4:
                increase_what = "king_Sentry";
                break;
            case 5:
                increase_what = "skeleton_king";
                break;
            case 6:
                increase_what = "skeleton_knight";
                break;
            case 7:
                increase_what = "skeleton_Sentry";
                break;
            case 8:
                increase_what = "grand";
                break;
            case 9:
                increase_what = "skeleton";
                break;
            case 10:
                increase_what = "merry";
                break;
            case 11:
                increase_what = "duver";
                break;
            case 12:
                increase_what = "durabel";
                break;
        }
    }

    /// <summary>
    /// Random draw reached from Shop_Chr_Gem. With card_index -3 it costs 5400 coins and can give
    /// rare characters. Any other index, which in practice is -4, costs 180 gems and gives only
    /// common ones.
    /// </summary>
    void Shop_Chr_Random()
    {
        decrease_coin_or_gem = "coin";

        layer_one = 2;
        what_potion_or_chr = "chr";
        random_check = true;

        ObscuredInt gamble_result;
        if (main_Server_Chr_Select.card_index == -3)
        {
            // The roll is 0–100, 101 outcomes. Values 0–89 (90/101 ≈ 89%) give one of 13 common
            // characters; values 90–100 (11/101 ≈ 11%) give king, queen or princess.
            gamble_result = UnityEngine.Random.Range(0, 101);
            if (gamble_result < 90)
            {
                gamble_result = UnityEngine.Random.Range(0, 13);
            }
            else
            {
                gamble_result = UnityEngine.Random.Range(13, 16);
            }
            consumption = 5400;
        }
        else
        {
            gamble_result = UnityEngine.Random.Range(0, 13);
            decrease_coin_or_gem = "gem";
            consumption = 180;
        }

        switch ((int)gamble_result)
        {
            case 0:
                increase_what = "black_knight";
                break;
            case 1:
                increase_what = "white_knight";
                break;
            case 2:
                increase_what = "king_knight";
                break;
            case 3:
                increase_what = "king_women_knigh";
                break;
            case 4:
                increase_what = "king_Sentry";
                break;
            case 5:
                increase_what = "skeleton_king";
                break;
            case 6:
                increase_what = "skeleton_knight";
                break;
            case 7:
                increase_what = "skeleton_Sentry";
                break;
            case 8:
                increase_what = "grand";
                break;
            case 9:
                increase_what = "skeleton";
                break;
            case 10:
                increase_what = "merry";
                break;
            case 11:
                increase_what = "duver";
                break;
            case 12:
                increase_what = "durabel";
                break;
            case 13:
                increase_what = "king";
                break;
            case 14:
                increase_what = "queen";
                break;
            case 15:
                increase_what = "princess";
                break;
        }
    }
    /// <summary>
    /// Bundle purchases: set1 (880 gems) grants the first five knight and sentry characters, and
    /// set2 (720 gems) grants the five skeleton and grand characters, in one Purchase call.
    /// </summary>
    void Shop_Chr_Set1_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "set1";

        layer_one = 2;
        consumption = 880;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Set2_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "set2";

        layer_one = 2;
        consumption = 720;

        what_potion_or_chr = "chr";
    }
    /// <summary>
    /// Single-character setters: each stages one character key at a fixed coin or gem price on the
    /// layer-2 character path.
    /// </summary>
    void Shop_Chr_Black_Knight_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "black_knight";

        layer_one = 2;
        consumption = 9000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Black_Knight_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "black_knight";

        layer_one = 2;
        consumption = 300;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_White_knight_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "white_knight";

        layer_one = 2;
        consumption = 9000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_White_knight_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "white_knight";

        layer_one = 2;
        consumption = 300;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Knight_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "king_knight";

        layer_one = 2;
        consumption = 6000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Knigh_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "king_knight";

        layer_one = 2;
        consumption = 200;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Women_Knigh_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "king_women_knigh";

        layer_one = 2;
        consumption = 6000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Women_Knigh_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "king_women_knigh";

        layer_one = 2;
        consumption = 200;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Sentry_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "king_Sentry";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_King_Sentry_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "king_Sentry";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_King_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "skeleton_king";

        layer_one = 2;
        consumption = 9000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_King_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "skeleton_king";

        layer_one = 2;
        consumption = 300;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Knight_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "skeleton_knight";

        layer_one = 2;
        consumption = 6000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Knight_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "skeleton_knight";

        layer_one = 2;
        consumption = 200;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Sentry_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "skeleton_Sentry";

        layer_one = 2;
        consumption = 6000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Sentry_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "skeleton_Sentry";

        layer_one = 2;
        consumption = 200;

        what_potion_or_chr = "chr";
    }

    /// <summary>
    /// Quest reward: stages grand at zero cost and runs Purchase immediately, which shows the "Got
    /// grand" popup in the free-reward branch.
    /// </summary>
    public void Quest_Chr_Grand_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "grand";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "chr";
        Purchase();
    }

    void Shop_Chr_Grand_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "grand";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Grand_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "grand";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "skeleton";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Skeleton_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "skeleton";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Merry_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "merry";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Merry_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "merry";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Duver_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "duver";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }

    /// <summary>
    /// Quest reward for duver, granted at once with zero cost.
    /// </summary>
    public void Quest_Chr_Duver_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "duver";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "chr";
        Purchase();
    }

    void Shop_Chr_Duver_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "duver";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    void Shop_Chr_Durabel_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "durabel";

        layer_one = 2;
        consumption = 3000;

        what_potion_or_chr = "chr";
    }

    /// <summary>
    /// Quest reward for durabel, granted at once with zero cost.
    /// </summary>
    public void Quest_Chr_Durabel_Coin()
    {
        decrease_coin_or_gem = "coin";

        increase_what = "durabel";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "chr";
        Purchase();
    }

    void Shop_Chr_Durabel_Gem()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "durabel";

        layer_one = 2;
        consumption = 100;

        what_potion_or_chr = "chr";
    }
    /// <summary>
    /// Stages the queen at zero gem price. In Purchase's queen case, the real cost is 50 stars,
    /// deducted there unless the grant comes from a random draw.
    /// </summary>
    void Shop_Chr_Queen_Star()
    {
        decrease_coin_or_gem = "gem";

        increase_what = "queen";

        layer_one = 2;
        consumption = 0;

        what_potion_or_chr = "chr";
    }
    

    /// <summary>
    /// Maps the selected card index to its coin-priced setter: -4 is the common random draw and
    /// 0–12 are individual characters. Any other index leaves the previously staged purchase
    /// unchanged.
    /// </summary>
    public void Shop_Chr_Coin()
    {
        CheckPurchasePopUp_Text.text = GameManager.gameManager.menu[104][GameManager.gameManager.nation].ToString();

        switch ((int)main_Server_Chr_Select.card_index)
        {
            case -4:
                Shop_Chr_Random_nomal_Coin();
                break;
            case 0:
                Shop_Chr_Black_Knight_Coin();
                break;
            case 1:
                Shop_Chr_White_knight_Coin();
                break;
            case 2:
                Shop_Chr_King_Knight_Coin();
                break;
            case 3:
                Shop_Chr_King_Women_Knigh_Coin();
                break;
            case 4:
                Shop_Chr_King_Sentry_Coin();
                break;
            case 5:
                Shop_Chr_Skeleton_King_Coin();
                break;
            case 6:
                Shop_Chr_Skeleton_Knight_Coin();
                break;
            case 7:
                Shop_Chr_Skeleton_Sentry_Coin();
                break;
            case 8:
                Shop_Chr_Grand_Coin();
                break;
            case 9:
                Shop_Chr_Skeleton_Coin();
                break;
            case 10:
                Shop_Chr_Merry_Coin();
                break;
            case 11:
                Shop_Chr_Duver_Coin();
                break;
            case 12:
                Shop_Chr_Durabel_Coin();
                break;
        }
    }
    /// <summary>
    /// Maps the selected card index to its gem-priced setter: -4 and -3 go to the random draw,
    /// which picks its own currency. -2 and -1 are the bundles, 0–12 are single characters and 14
    /// is the star-priced queen.
    /// </summary>
    public void Shop_Chr_Gem()
    {
        CheckPurchasePopUp_Text.text = GameManager.gameManager.menu[104][GameManager.gameManager.nation].ToString();

        switch ((int)main_Server_Chr_Select.card_index)
        {
            case -4:
                Shop_Chr_Random();
                break;
            case -3:
                Shop_Chr_Random();
                break;
            case -2:
                Shop_Chr_Set2_Gem();
                break;
            case -1:
                Shop_Chr_Set1_Gem();
                break;
            case 0:
                Shop_Chr_Black_Knight_Gem();
                break;
            case 1:
                Shop_Chr_White_knight_Gem();
                break;
            case 2:
                Shop_Chr_King_Knigh_Gem();
                break;
            case 3:
                Shop_Chr_King_Women_Knigh_Gem();
                break;
            case 4:
                Shop_Chr_King_Sentry_Gem();
                break;
            case 5:
                Shop_Chr_Skeleton_King_Gem();
                break;
            case 6:
                Shop_Chr_Skeleton_Knight_Gem();
                break;
            case 7:
                Shop_Chr_Skeleton_Sentry_Gem();
                break;
            case 8:
                Shop_Chr_Grand_Gem();
                break;
            case 9:
                Shop_Chr_Skeleton_Gem();
                break;
            case 10:
                Shop_Chr_Merry_Gem();
                break;
            case 11:
                Shop_Chr_Duver_Gem();
                break;
            case 12:
                Shop_Chr_Durabel_Gem();
                break;
            case 14:
                Shop_Chr_Queen_Star();
                break;
        }
    }
    /// <summary>
    /// Applies whatever the last Shop_* setter staged. It re-reads the item row, checks and deducts
    /// the price, grants by layer_one, and writes a purchase log. It then shows the feedback: a
    /// popup, the draw animation, or nothing for gift boxes. If the read fails, warning 113 is
    /// shown and nothing changes.
    /// </summary>
    public void Purchase()
    {
        BackendReturnObject check = Backend.GameInfo.GetPrivateContents("item");
        if (!check.IsSuccess())
        {
            warningPopUp.SetActive(true);
            waringText.text = gameManager.menu[113][gameManager.nation].ToString();
        }
        else
        {

            item_Json = check.GetReturnValuetoJSON();

            // mygem holds the balance of whichever currency is charged. mycoin keeps that
            // pre-deduction value for the log, and coin keeps the coin balance for the gem log's
            // Previous_Coin.
            ObscuredFloat mygem = float.Parse(item_Json["rows"][0][(string)decrease_coin_or_gem]["N"].ToString());
            ObscuredFloat mycoin = mygem;
            ObscuredFloat coin = float.Parse(item_Json["rows"][0]["coin"]["N"].ToString());


            // A zero price always passes, which is how quest, ad and gift-box grants get through.
            if (mygem >= consumption)
            {
                mygem -= consumption;

                Param param_1 = new Param();
                // Saved as a double, so the column holds the float balance after deduction. For
                // example, a gem balance of 250 minus a price of 100 writes 150.
                param_1.Add(decrease_coin_or_gem, (double)(float)mygem);
                Backend.GameInfo.Update("item", inDate, param_1);

                // Layer 1 adds increase to the top-level column named by increase_what. s_heart
                // refreshes the heart label and stops the ad timer; coin packs refresh the coin
                // label.
                if (layer_one == 1)
                {
                    item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                    ObscuredInt item = int.Parse(item_Json["rows"][0][(string)increase_what]["N"].ToString());

                    item += increase;

                    Param param_2 = new Param();
                    param_2.Add(increase_what, (int)item);
                    Backend.GameInfo.Update("item", inDate, param_2);

                    item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();


                    if (increase_what == "s_heart")
                    {
                        Gem_Update();
                        Heart_Update();
                        main_Ad.StartCoroutine("StopTimer");
                    }
                    else
                    {
                        Gem_Update();
                        Coin_Update();


                    }
                }

                else if (layer_one == 2)
                {
                    // Shield path: Shield lives in a nested "item" map in row 0, so the whole map
                    // is written back with the new count.
                    if (what_potion_or_chr == "potion")
                    {
                        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                        ObscuredInt Shield = int.Parse(item_Json["rows"][0]["item"][0]["Shield"]["N"].ToString());

                        switch (increase_what)
                        {
                            case "Shield":
                                Shield += increase;
                                break;
                        }

                        Param param_2 = new Param();
                        Dictionary<string, int> param_Test2 = new Dictionary<string, int>();
                        param_Test2.Add("Shield", (int)Shield);

                        param_2.Add("item", param_Test2);

                        Backend.GameInfo.Update("item", inDate, param_2);
                        item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                        mainServer_Potion.Shield_Update();

                        Gem_Update();

                    }
                    else
                    {
                        // Character path. Count_Read loads the current duplicate counts first,
                        // because the branches below increment them and then write all sixteen
                        // back together.
                        ObscuredBool check2 = false;
                        mainServer_Chr.Count_Read();
                        ObscuredBool set_check = false;
                        // Reset before every character grant; only the bundle cases raise it.
                        set_hp_x = 1;
                        switch (increase_what)
                        {
                            // For each character in the bundle, a first copy (level 0) unlocks it
                            // at level 1 and counts toward set_hp_x; an owned one gets a duplicate
                            // count increment instead.
                            case "set1":
                                if (mainServer_Chr.black_knight_Level == 0)
                                {
                                    mainServer_Chr.black_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.black_knight_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.black_knight++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.white_knight_Level == 0)
                                {
                                    mainServer_Chr.white_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.white_knight_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.white_knight++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.king_knight_Level == 0)
                                {
                                    mainServer_Chr.king_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_knight_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.king_knight++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.king_women_knigh_Level == 0)
                                {
                                    mainServer_Chr.king_women_knigh_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_women_knigh_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.king_women_knigh++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.king_Sentry_Level == 0)
                                {
                                    mainServer_Chr.king_Sentry_Level = 1;
                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_Sentry_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.king_Sentry++;
                                    set_check = true;
                                }
                                // Removes the starting 1 when at least one character was unlocked.
                                // For example, 3 new and 2 duplicates give 1 + 3 − 1 = 3, while
                                // all duplicates leave it at 1.
                                if (set_hp_x > 1)
                                {
                                    set_hp_x--;
                                }
                                break;
                            case "set2":
                                if (mainServer_Chr.skeleton_king_Level == 0)
                                {
                                    mainServer_Chr.skeleton_king_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_king_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_king++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.skeleton_knight_Level == 0)
                                {
                                    mainServer_Chr.skeleton_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_knight_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_knight++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.skeleton_Sentry_Level == 0)
                                {
                                    mainServer_Chr.skeleton_Sentry_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_Sentry_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_Sentry++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.grand_Level == 0)
                                {
                                    mainServer_Chr.grand_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.grand_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.grand++;
                                    set_check = true;
                                }
                                if (mainServer_Chr.skeleton_Level == 0)
                                {
                                    mainServer_Chr.skeleton_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_Lv_Text.text = "Lv 1";
                                    set_hp_x++;
                                }
                                else
                                {
                                    mainServer_Chr.skeleton++;
                                    set_check = true;
                                }

                                if (set_hp_x > 1)
                                {
                                    set_hp_x--;
                                }
                                break;
                            // Single characters follow the same rule as the bundles: level 0
                            // becomes level 1 with a "Lv 1" label, otherwise the duplicate count
                            // goes up and set_check asks for the counts to be saved.
                            case "black_knight":
                                if (mainServer_Chr.black_knight_Level == 0)
                                {
                                    mainServer_Chr.black_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.black_knight_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.black_knight++;
                                    set_check = true;
                                }
                                break;
                            case "white_knight":
                                if (mainServer_Chr.white_knight_Level == 0)
                                {
                                    mainServer_Chr.white_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.white_knight_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.white_knight++;
                                    set_check = true;
                                }
                                break;
                            case "king_knight":
                                if (mainServer_Chr.king_knight_Level == 0)
                                {
                                    mainServer_Chr.king_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_knight_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.king_knight++;
                                    set_check = true;
                                }
                                break;
                            case "king_women_knigh":
                                if (mainServer_Chr.king_women_knigh_Level == 0)
                                {
                                    mainServer_Chr.king_women_knigh_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_women_knigh_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.king_women_knigh++;
                                    set_check = true;
                                }
                                break;
                            case "king_Sentry":
                                if (mainServer_Chr.king_Sentry_Level == 0)
                                {
                                    mainServer_Chr.king_Sentry_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_Sentry_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.king_Sentry++;
                                    set_check = true;
                                }
                                break;
                            case "skeleton_king":
                                if (mainServer_Chr.skeleton_king_Level == 0)
                                {
                                    mainServer_Chr.skeleton_king_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_king_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_king++;
                                    set_check = true;
                                }
                                break;
                            case "skeleton_knight":
                                if (mainServer_Chr.skeleton_knight_Level == 0)
                                {
                                    mainServer_Chr.skeleton_knight_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_knight_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_knight++;
                                    set_check = true;
                                }
                                break;
                            case "skeleton_Sentry":
                                if (mainServer_Chr.skeleton_Sentry_Level == 0)
                                {
                                    mainServer_Chr.skeleton_Sentry_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_Sentry_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.skeleton_Sentry++;
                                    set_check = true;
                                }
                                break;
                            case "grand":
                                if (mainServer_Chr.grand_Level == 0)
                                {
                                    mainServer_Chr.grand_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.grand_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.grand++;
                                    set_check = true;
                                }
                                break;
                            case "skeleton":
                                if (mainServer_Chr.skeleton_Level == 0)
                                {
                                    mainServer_Chr.skeleton_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.skeleton_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.skeleton++;
                                    set_check = true;
                                }
                                break;
                            case "merry":
                                if (mainServer_Chr.merry_Level == 0)
                                {
                                    mainServer_Chr.merry_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.merry_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.merry++;
                                    set_check = true;
                                }
                                break;
                            case "duver":
                                if (mainServer_Chr.duver_Level == 0)
                                {
                                    mainServer_Chr.duver_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.duver_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.duver++;
                                    set_check = true;
                                }
                                break;
                            case "durabel":
                                if (mainServer_Chr.durabel_Level == 0)
                                {
                                    mainServer_Chr.durabel_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.durabel_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.durabel++;
                                    set_check = true;
                                }
                                break;
                            case "king":
                                if (mainServer_Chr.king_Level == 0)
                                {
                                    mainServer_Chr.king_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.king_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.king++;
                                    set_check = true;
                                }
                                break;
                            case "queen":
                                // The queen needs at least 50 stars unless she came from a random
                                // draw. Star is read from the JSON fetched at the start of
                                // Purchase.
                                ObscuredInt star_c = int.Parse(item_Json["rows"][0]["Star"]["N"].ToString());
                                if (star_c >= 50 || random_check)
                                {
                                    if (!random_check)
                                    {
                                        // A star purchase deducts 50 stars, marks Star_queen so
                                        // that the offer stays hidden on later loads, and updates
                                        // the star label to the reduced count.
                                        Decrease_Star(star_c);

                                        Param param = new Param();
                                        param.Add("Star_queen", 1);
                                        Backend.GameInfo.Update("item", inDate, param);

                                        star_queen.SetActive(false);
                                        warningPopUp.SetActive(true);
                                        mainSound.CoinSound();
                                        waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();

                                        Star_update(50);
                                    }
                                    if (mainServer_Chr.queen_Level == 0)
                                    {
                                        mainServer_Chr.queen_Level = 1;

                                        main_Server_Chr_Select.Level_Update();
                                        mainServer_Chr.queen_Lv_Text.text = "Lv 1";
                                    }
                                    else
                                    {
                                        mainServer_Chr.queen++;
                                        set_check = true;
                                    }
                                }
                                else
                                {
                                    // Not enough stars: check2 stops the save, refresh and
                                    // canvas-closing steps below. The zero price means no currency
                                    // was deducted either.
                                    check2 = true;
                                    warningPopUp.SetActive(true);
                                    mainSound.ButtonSound();

                                    if (gameManager.nation == "en")
                                    {
                                        waringText.fontStyle = FontStyle.Normal;
                                    }
                                    else
                                    {
                                        waringText.fontStyle = FontStyle.Bold;
                                    }
                                    waringText.text = GameManager.gameManager.menu[187][GameManager.gameManager.nation].ToString();
                                }
                                break;
                            case "princess":
                                if (mainServer_Chr.princess_Level == 0)
                                {
                                    mainServer_Chr.princess_Level = 1;

                                    main_Server_Chr_Select.Level_Update();
                                    mainServer_Chr.princess_Lv_Text.text = "Lv 1";
                                }
                                else
                                {
                                    mainServer_Chr.princess++;
                                    set_check = true;
                                }
                                break;
                        }

                        // Skipped only for a failed queen purchase.
                        if (!check2)
                        {
                            // Counts are written only when a duplicate was added. All sixteen
                            // counts go in one "character" map on the row identified by
                            // mainServer_Chr.inDate, so every key must be present.
                            if (set_check)
                            {
                                Param param = new Param();

                                Dictionary<string, int> param_Count = new Dictionary<string, int>();
                                param_Count.Add("Black_knight", (int)mainServer_Chr.black_knight);
                                param_Count.Add("White_knight", (int)mainServer_Chr.white_knight);
                                param_Count.Add("King's_knight", (int)mainServer_Chr.king_knight);
                                param_Count.Add("King's_women_knight", (int)mainServer_Chr.king_women_knigh);
                                param_Count.Add("King's_Sentry", (int)mainServer_Chr.king_Sentry);
                                param_Count.Add("Skeleton_king", (int)mainServer_Chr.skeleton_king);
                                param_Count.Add("Skeleton_knight", (int)mainServer_Chr.skeleton_knight);
                                param_Count.Add("Skeleton_Sentry", (int)mainServer_Chr.skeleton_Sentry);
                                param_Count.Add("Grand", (int)mainServer_Chr.grand);
                                param_Count.Add("Skeleton", (int)mainServer_Chr.skeleton);
                                param_Count.Add("Merry", (int)mainServer_Chr.merry);
                                param_Count.Add("Duver", (int)mainServer_Chr.duver);
                                param_Count.Add("Durabel", (int)mainServer_Chr.durabel);
                                param_Count.Add("King", (int)mainServer_Chr.king);
                                param_Count.Add("Queen", (int)mainServer_Chr.queen);
                                param_Count.Add("Princess", (int)mainServer_Chr.princess);

                                param.Add("character", param_Count);
                                Backend.GameInfo.Update("item", mainServer_Chr.inDate, param);

                                mainServer_Chr.Count_Read();
                                mainServer_Chr.Count_Text_Update();
                            }
                            set_check = false;

                            // Reloads levels and refreshes the select screen, then updates
                            // whichever currency label was charged and closes the purchase canvas
                            // and its particles.
                            mainServer_Chr.Level_Read();
                            mainServer_Chr.CheckZero();

                            item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                            if (decrease_coin_or_gem == "gem")
                            {
                                Gem_Update();
                            }
                            else
                            {
                                Coin_Update();
                            }

                            main_Server_Chr_Select.chr_Purchase_Canvas.SetActive(false);
                            main_Server_Chr_Select.fade_Object.SetActive(false);
                            main_Server_Chr_Select.chr_Purchase_Particle.Stop();
                            main_Server_Chr_Select.chr_Purchase_Particle.Clear();
                            main_Server_Chr_Select.Set_Panrent2();
                        }
                    }
                }
                else
                {
                    // Layer 3. The probability reset zeroes the overall challenge and success
                    // counters and the per-band counters for stages 1–100 in the "character"
                    // table. It then reloads that table and recalculates rankings.
                    if (increase_what != "nickname_change")
                    {
                        Param param1 = new Param();
                        param1.Add("challenge_count", 0);
                        param1.Add("Success_count", 0);
                        Dictionary<string, int> param_Test1 = new Dictionary<string, int>();
                        param_Test1.Add("s1_10_challenge_Count", 0);
                        param_Test1.Add("s1_10_success_Count", 0);
                        param_Test1.Add("s11_20_challenge_Count", 0);
                        param_Test1.Add("s11_20_success_Count", 0);
                        param_Test1.Add("s21_30_challenge_Count", 0);
                        param_Test1.Add("s21_30_success_Count", 0);
                        param_Test1.Add("s31_40_challenge_Count", 0);
                        param_Test1.Add("s31_40_success_Count", 0);
                        param_Test1.Add("s41_50_challenge_Count", 0);
                        param_Test1.Add("s41_50_success_Count", 0);
                        param_Test1.Add("s51_60_challenge_Count", 0);
                        param_Test1.Add("s51_60_success_Count", 0);
                        param_Test1.Add("s61_70_challenge_Count", 0);
                        param_Test1.Add("s61_70_success_Count", 0);
                        param_Test1.Add("s71_80_challenge_Count", 0);
                        param_Test1.Add("s71_80_success_Count", 0);
                        param_Test1.Add("s81_90_challenge_Count", 0);
                        param_Test1.Add("s81_90_success_Count", 0);
                        param_Test1.Add("s91_100_challenge_Count", 0);
                        param_Test1.Add("s91_100_success_Count", 0);
                        param1.Add("challenge_success_count", param_Test1);

                        // This write targets the "character" table through mainServer_Chr.inDate2,
                        // not the item row used by every other write here.
                        Backend.GameInfo.Update("character", mainServer_Chr.inDate2, param1);

                        mainServer_Chr.character = Backend.GameInfo.GetPrivateContents("character").GetReturnValuetoJSON();

                        rankController.Rank_All_Level();
                    }
                    else
                    {
                        // Nickname change: the gems were already deducted above; this only
                        // confirms with menu entry 177.
                        mainSound.CoinSound();

                        warningPopUp.SetActive(true);
                        waringText.text = GameManager.gameManager.menu[177][GameManager.gameManager.nation].ToString();
                    }

                    item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                    Gem_Update();
                }

                // Purchase log: records the staged item, the price and a Random flag for draws. It
                // then records the balances before and after in the currency charged, as
                // Purchase_Coin or Purchase_Gem.
                Param param_Log = new Param();

                if (increase_what != null)
                {
                    param_Log.Add("What_Purchase", increase_what);
                }

                param_Log.Add("Consumption", (double)(float)consumption);
                if (random_check)
                {
                    param_Log.Add("Random", true);
                }

                // For coin purchases mycoin holds the coin balance before deduction. The After
                // value comes from whatever item_Json was last re-read by the branch above.
                if (decrease_coin_or_gem == "coin")
                {
                    param_Log.Add("Previous_Coin", (double)(float)mycoin);
                    param_Log.Add("After_Coin", item_Json["rows"][0]["coin"]["N"].ToString());


                    Backend.GameInfo.InsertLog("Purchase_Coin", param_Log, (callback) => { return; });
                }
                else
                {
                    // Gem purchases log both currencies: coin is the coin balance read before the
                    // purchase and mycoin the gem balance before deduction.
                    param_Log.Add("Previous_Coin", (double)(float)coin);
                    param_Log.Add("After_Coin", item_Json["rows"][0]["coin"]["N"].ToString());

                    param_Log.Add("Previous_Gem", (double)(float)mycoin);
                    param_Log.Add("After_Gem", item_Json["rows"][0]["gem"]["N"].ToString());

                    Backend.GameInfo.InsertLog("Purchase_Gem", param_Log, (callback) => { return; });
                }
                // Feedback for ordinary purchases: gift-box grants and the queen get no coin
                // sound. Zero-cost grants show a "Got X" popup only for the quest and named
                // characters below; priced grants show the thank-you popup, menu entry 126.
                if (random_check == false && increase_what != "nickname_change")
                {
                    if (increase_what != "queen" && !gift_Box_Check)
                    {
                        mainSound.CoinSound();
                    }
                    if (consumption == 0)
                    {
                        if (!gift_Box_Check)
                        {
                            // Builds "Got <name>!" in English. Other languages use a bold name
                            // followed by menu entry 132. The name comes from menu rows 29, 28, 17
                            // and 25, the same rows Random_Result uses.
                            switch (increase_what)
                            {
                                case "durabel":
                                    warningPopUp.SetActive(true);
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

                                    if (gameManager.nation == "en")
                                    {
                                        mainServer_Potion.sb.Append("Got ");
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("<b>");
                                    }

                                    mainServer_Potion.sb.Append("<color=#E06000>");
                                    mainServer_Potion.sb.Append(gameManager.menu[29][gameManager.nation].ToString());
                                    mainServer_Potion.sb.Append("</color> ");

                                    if (gameManager.nation != "en")
                                    {
                                        mainServer_Potion.sb.Append("</b>");
                                        mainServer_Potion.sb.Append(gameManager.menu[132][gameManager.nation].ToString());
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("!");
                                    }

                                    waringText.text = mainServer_Potion.sb.ToString();
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

                                    break;
                                case "duver":
                                    warningPopUp.SetActive(true);
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

                                    if (gameManager.nation == "en")
                                    {
                                        mainServer_Potion.sb.Append("Got ");
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("<b>");
                                    }

                                    mainServer_Potion.sb.Append("<color=#E06000>");
                                    mainServer_Potion.sb.Append(gameManager.menu[28][gameManager.nation].ToString());
                                    mainServer_Potion.sb.Append("</color> ");

                                    if (gameManager.nation != "en")
                                    {
                                        mainServer_Potion.sb.Append("</b>");
                                        mainServer_Potion.sb.Append(gameManager.menu[132][gameManager.nation].ToString());
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("!");
                                    }

                                    waringText.text = mainServer_Potion.sb.ToString();
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
                                    break;
                                case "black_knight":
                                    warningPopUp.SetActive(true);
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

                                    if (gameManager.nation == "en")
                                    {
                                        mainServer_Potion.sb.Append("Got ");
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("<b>");
                                    }

                                    mainServer_Potion.sb.Append("<color=#E06000>");
                                    mainServer_Potion.sb.Append(gameManager.menu[17][gameManager.nation].ToString());
                                    mainServer_Potion.sb.Append("</color> ");

                                    if (gameManager.nation != "en")
                                    {
                                        mainServer_Potion.sb.Append("</b>");
                                        mainServer_Potion.sb.Append(gameManager.menu[132][gameManager.nation].ToString());
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("!");
                                    }

                                    waringText.text = mainServer_Potion.sb.ToString();
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
                                    break;
                                case "grand":
                                    warningPopUp.SetActive(true);
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);

                                    if (gameManager.nation == "en")
                                    {
                                        mainServer_Potion.sb.Append("Got ");
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("<b>");
                                    }

                                    mainServer_Potion.sb.Append("<color=#E06000>");
                                    mainServer_Potion.sb.Append(gameManager.menu[25][gameManager.nation].ToString());
                                    mainServer_Potion.sb.Append("</color> ");

                                    if (gameManager.nation != "en")
                                    {
                                        mainServer_Potion.sb.Append("</b>");
                                        mainServer_Potion.sb.Append(gameManager.menu[132][gameManager.nation].ToString());
                                    }
                                    else
                                    {
                                        mainServer_Potion.sb.Append("!");
                                    }

                                    waringText.text = mainServer_Potion.sb.ToString();
                                    mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
                                    break;
                            }
                        }
                        else
                        {
                            // Gift-box grants end here; the reveal itself comes from Gift_Box_Co,
                            // so the flag is simply cleared.
                            gift_Box_Check = false;
                        }
                    }
                    else
                    {
                        warningPopUp.SetActive(true);
                        waringText.text = GameManager.gameManager.menu[126][GameManager.gameManager.nation].ToString();
                    }
                }
                else
                {
                    // Random draws go here, as does layer 3. Layer 3 has already shown its own
                    // feedback, while a draw starts Random_Result, which clears random_check when
                    // the animation ends.
                    if (layer_one != 3)
                    {
                        StartCoroutine("Random_Result");
                        mainSound.CoinSound();
                        if (gift_Box_Check)
                        {
                            gift_Box_Check = false;
                        }
                    }
                }
            }
            else
            {
                // The balance is below the price: nothing is written, and the warning names the
                // missing currency, menu entry 128 for coin and 129 for gem.
                warningPopUp.SetActive(true);

                mainSound.ButtonSound();

                if (gameManager.nation == "en")
                {
                    waringText.fontStyle = FontStyle.Normal;
                }
                else
                {
                    waringText.fontStyle = FontStyle.Bold;
                }
                if (decrease_coin_or_gem == "coin")
                {
                    waringText.text = GameManager.gameManager.menu[128][GameManager.gameManager.nation].ToString();
                }
                else
                {
                    waringText.text = GameManager.gameManager.menu[129][GameManager.gameManager.nation].ToString();
                }
            }
        }
    }
}

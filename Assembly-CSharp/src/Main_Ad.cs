/*
 * Runs the cooldowns of the rewarded-ad buttons for shield, coin, gem and heart, plus a countdown
 * to the next life. The timestamps come from the backend "Ad" and "item" tables and are compared
 * with the server clock. Start and Ad_co call the Check methods, which either start a countdown
 * coroutine per button or put that button in its "AD" state. Click methods re-read server time
 * before asking aD_Controller for an ad, and Reward methods stamp the new time, update items, log
 * to "Ad_Log" and show a message. Setting the shared ad_check flag halts every running countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using BackEnd;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;

public class Main_Ad : MonoBehaviour {
    /// <summary>
    /// Cached result of the private "Ad" table. Its rows[0] holds the four reward timestamps as
    /// strings, plus the inDate that every Update on that table uses as the row key. Start, the
    /// Click methods and resume handling all refresh it.
    /// </summary>
    private JsonData ad_table;
    public MainServer mainServer;
    public AD_Controller aD_Controller;
    /// <summary>
    /// Scratch values shared by every Check and Click method. ad_time is the parsed stored stamp
    /// and result is the server time minus it, so each call overwrites the previous one.
    /// </summary>
    public DateTime ad_time;
    public TimeSpan result;
    public Text map_timer_text;
    public RectTransform map_RectTransform;
    public GameObject map_Image;
    public Text coin_timer_text;
    public RectTransform coin_RectTransform;
    public GameObject coin_Image;
    public Text gem_timer_text;
    public RectTransform gem_RectTransform;
    public GameObject gem_Image;
    public Text shield_timer_text;
    public RectTransform shield_RectTransform;
    public GameObject shield_Image;
    public DateTime current_Time;
    /// <summary>
    /// Set by every Reward method. Sound_On and Sound_On2 act on it once audio is re-enabled and
    /// then clear it.
    /// </summary>
    public ObscuredBool Reward_check;
    /// <summary>
    /// While this is true, the countdown loops exit at their next frame and skip restoring the "AD"
    /// state, so the caller can rebuild the buttons itself. Ad_co and StopTimer clear it again
    /// after 0.2 seconds.
    /// </summary>
    private ObscuredBool ad_check;
    public Text life_time_text;
    public GameObject shop;
    /// <summary>
    /// Set when the app pauses, so the resume branch runs only after a pause was actually recorded.
    /// </summary>
    private ObscuredBool bPaused;

    /// <summary>
    /// Waits 0.1 seconds, re-enables every AudioSource in the scene and restarts music. After
    /// another 0.2 seconds, a pending reward plays the coin sound, hides the shop and clears
    /// Reward_check.
    /// </summary>
    IEnumerator Sound_On()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        AudioSource[] musicSource;
        musicSource = (AudioSource[])GameObject.FindObjectsOfType(typeof(AudioSource));
        for(int i= 0; i < musicSource.Length; i++)
        {
            musicSource[i].enabled = true;
        }
        mainServer.mainSound.MusicSound();
        yield return YieldInstructionCache.WaitForSeconds(0.2f);

        if (Reward_check) {
            mainServer.mainSound.CoinSound();
            shop.SetActive(false);
            Reward_check = false;
        }
    }
    /// <summary>
    /// Same audio restore as Sound_On but without the second wait. A pending reward hides the shop
    /// and hands off to aD_Controller.Gift instead of playing the coin sound.
    /// </summary>
    IEnumerator Sound_On2()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        AudioSource[] musicSource;
        musicSource = (AudioSource[])GameObject.FindObjectsOfType(typeof(AudioSource));
        for (int i = 0; i < musicSource.Length; i++) {
            musicSource[i].enabled = true;
        }
        mainServer.mainSound.MusicSound();

        if (Reward_check) {
            shop.SetActive(false);
            aD_Controller.Gift();
            Reward_check = false;
        }
    }
    
    void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            if (bPaused)
            {
                bPaused = false;
                // Halts all running countdowns, so that Ad_co can restart them from fresh server
                // data without two coroutines writing the same label.
                ad_check = true;
                BackendReturnObject BRO = Backend.BMember.GetUserInfo();
                // A failed user-info call sends the player to the intro scene; the table reloads
                // below still run in this same call.
                if (!BRO.IsSuccess())
                {
                    mainServer.gameManager.MoveIntroScene();
                   Debug.Log("서버초기화");
                }
                // Both tables are reloaded because timestamps and item counts may have changed
                // while the app was in the background.
                ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
                mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();

                StartCoroutine(Ad_co());
            }
        }
        else
        {
            bPaused = true;
        }
    }
   

    /// <summary>
    /// Stops every countdown and hides the life text, then clears ad_check after 0.2 seconds so new
    /// timers can run. Timers stopped this way leave their labels as they were.
    /// </summary>
    IEnumerator StopTimer()
    {
        ad_check = true;

        life_time_text.gameObject.SetActive(false);
        yield return YieldInstructionCache.WaitForSeconds(0.2f);

        ad_check = false;
    }
    /// <summary>
    /// The 0.2 second wait gives each running countdown a frame in which it still sees ad_check set
    /// and exits. After that the flag is cleared and the checks start fresh timers. The heart
    /// button is not touched here.
    /// </summary>
    IEnumerator Ad_co ()
    {
        mainServer.Update_Time();
        yield return YieldInstructionCache.WaitForSeconds(0.2f);

        ad_check = false;
        Ad_Shield_Check();
        Ad_Coin_Check();
        Ad_Gem_Check();
        // When the item row has an Unlimited_Life key, no life countdown is shown.
        if (!mainServer.item_Json["rows"][0].Keys.Contains("Unlimited_Life")) {
            Ad_Life_Check();
        }
        else
        {
            life_time_text.gameObject.SetActive(false);
        }
    }
    void Start () {
        bPaused = false;
        ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
        // With no row yet, a row is inserted whose four stamps all lie far in the past, so every
        // cooldown counts as expired and each button starts in its "AD" state. The table is then
        // read again to obtain the new row's inDate.
        if (ad_table["rows"].Count == 0) 
        {
            mainServer.Update_Time();
            Param param = new Param();

            param.Add("ad_Heart", "1/5/2019 11:45:31 PM");
            param.Add("ad_coin", "1/5/2019 11:45:31 PM");
            param.Add("ad_gem", "1/5/2019 11:45:31 PM");
            param.Add("ad_Shield", "1/5/2019 11:45:31 PM");
            
            Backend.GameInfo.Insert("Ad", param);

            ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
            Ad_Shield_Check();
            Ad_Coin_Check();
            Ad_Gem_Check();
            Ad_Heart_Check();
            Ad_Life_Check();
        }
        else
        {
            // With an existing row, timers are blocked until Ad_co clears ad_check, and
            // current_time is set straight from the server's utcTime before the checks compare
            // against it.
            ad_check = true;
            mainServer.current_time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
            StartCoroutine(Ad_co());
        }
    }

    public void CancelAll() {
        Assets.SimpleAndroidNotifications.NotificationManager.CancelAll();
    }
    /// <summary>
    /// Grants the shield ad. It hides the shop, schedules a local notification one hour ahead with
    /// localized title and text from the menu table, and stamps ad_Shield with server time. No item
    /// is written here; only a "Gift_Box" entry is logged.
    /// </summary>
    public void Ad_Shield_Reward () {
        shop.SetActive(false);
        Reward_check = true;
        Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(1), GameManager.gameManager.menu[189][GameManager.gameManager.nation].ToString(),
            GameManager.gameManager.menu[180][GameManager.gameManager.nation].ToString(), new Color(0.6313f, 0.4549f, 0.2352f),
           Assets.SimpleAndroidNotifications.NotificationIcon.Bell);

        Param param = new Param();
        param.Add("What_Ad", "Gift_Box");

        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        Param param2 = new Param();
        param2.Add("ad_Shield", current_Time.ToString());
        // The row key comes from the cached ad_table, so the Ad table must already have been
        // loaded by Start or a Click before any reward runs.
        Backend.GameInfo.Update("Ad", ad_table["rows"][0]["inDate"]["S"].ToString(), param2);

        shield_RectTransform.anchoredPosition = new Vector2(0, 0);
        shield_Image.gameObject.SetActive(false);
        // Starts a full one-hour cooldown display: (0, 59, 59) shows "00 : 59" with 59 seconds
        // left in that minute.
        StartCoroutine(Ad_Shield_Timer(0, 59, 59));
        Backend.GameInfo.InsertLog("Ad_Log", param, (callback) => { });
    }
    /// <summary>
    /// Grants the coin ad: a two-hour notification, a new ad_coin stamp and a 1h59m countdown, then
    /// a random amount added to the player's coins and announced.
    /// </summary>
    public void Ad_Coin_Reward () {
        Reward_check = true;
        Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(2), GameManager.gameManager.menu[185][GameManager.gameManager.nation].ToString(),
            GameManager.gameManager.menu[181][GameManager.gameManager.nation].ToString(), new Color(0.9921f,0.8666f,0f),
           Assets.SimpleAndroidNotifications.NotificationIcon.Bell);
        Param param = new Param();
        param.Add("What_Ad", "coin");

        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        Param param2 = new Param();
        param2.Add("ad_coin", current_Time.ToString());
        Backend.GameInfo.Update("Ad", ad_table["rows"][0]["inDate"]["S"].ToString(), param2);
        
        coin_RectTransform.anchoredPosition = new Vector2(0, 0);
        coin_Image.gameObject.SetActive(false);
        StartCoroutine(Ad_Coin_Timer(1, 59, 59));
        // The item row is re-read first, so the addition starts from the server's current coin
        // count rather than from the cache.
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        // The integer Random.Range excludes its upper bound, so the reward is 500 to 2000
        // inclusive.
        ObscuredInt RandomCoin = UnityEngine.Random.Range(500, 2001);
        
        Param param3 = new Param();
        // Example: 1,200 stored plus a roll of 750 writes 1,950. The log records the previous
        // value and the roll, while After_Coin comes from a fresh read of the row.
        ObscuredInt previous = int.Parse(mainServer.item_Json["rows"][0]["coin"]["N"].ToString());
        ObscuredInt after = previous + RandomCoin;
        param3.Add("coin", (int)after);
        // Item writes use mainServer.inDate as the row key, while Ad writes use the inDate taken
        // from ad_table.
        Backend.GameInfo.Update("item", mainServer.inDate, param3);
        param.Add("Previous_Coin" , (int)previous);
        param.Add("random", (int)RandomCoin);
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        param.Add("After_Coin", mainServer.item_Json["rows"][0]["coin"]["N"].ToString());
        Backend.GameInfo.InsertLog("Ad_Log", param, (callback) => { });

        // The "{0:n0}" format groups thousands, so 12345 shows as 12,345 under an English culture.
        mainServer.coin_amount.text = string.Format("{0:n0}", int.Parse(mainServer.item_Json["rows"][0]["coin"]["N"].ToString()));

        mainServer.warningPopUp.SetActive(true);
        // The StringBuilder belongs to mainServer_Potion and is shared, so it is emptied before
        // building and again after the text is copied out.
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
        mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
        // Word order differs by language: English gets a "Got " prefix, Korean and English get a
        // space after the item name, and zh_TW gets a fixed word just before the number. menu[163]
        // supplies the trailing text.
        if(GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append("Got ");
        }
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[55][GameManager.gameManager.nation].ToString());
        if(GameManager.gameManager.nation == "ko" || GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append(" ");
        }
        mainServer.mainServer_Potion.sb.Append("</color>");
        if (GameManager.gameManager.nation == "zh_TW") {
            mainServer.mainServer_Potion.sb.Append("獲得");
        }
        mainServer.mainServer_Potion.sb.Append((int)RandomCoin);
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[163][GameManager.gameManager.nation].ToString());
        mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
    }
    /// <summary>
    /// Same flow as Ad_Coin_Reward but for gems, with its own notification text and colour, the
    /// ad_gem stamp and a roll of 20 to 35 inclusive.
    /// </summary>
    public void Ad_Gem_Reward () {
        Reward_check = true;
        Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon(System.TimeSpan.FromHours(2), GameManager.gameManager.menu[56][GameManager.gameManager.nation].ToString(),
            GameManager.gameManager.menu[182][GameManager.gameManager.nation].ToString(), new Color(0.5686f, 0.2f, 0.9333f),
           Assets.SimpleAndroidNotifications.NotificationIcon.Bell);
        Param param = new Param();
        param.Add("What_Ad", "gem");

        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        Param param2 = new Param();
        param2.Add("ad_gem", current_Time.ToString());
        Backend.GameInfo.Update("Ad", ad_table["rows"][0]["inDate"]["S"].ToString(), param2);

        gem_RectTransform.anchoredPosition = new Vector2(0, 0);
        gem_Image.gameObject.SetActive(false);
        StartCoroutine(Ad_Gem_Timer(1, 59, 59));
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        ObscuredInt RandomGem = UnityEngine.Random.Range(20, 36);
        
        Param param3 = new Param();
        ObscuredInt previous = int.Parse(mainServer.item_Json["rows"][0]["gem"]["N"].ToString());
        ObscuredInt after = previous + RandomGem;
        param3.Add("gem", (int)after);
        Backend.GameInfo.Update("item", mainServer.inDate, param3);
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        param.Add("Previous_Gem", (int)previous);
        param.Add("random", (int)RandomGem);
        param.Add("After_Gem", mainServer.item_Json["rows"][0]["gem"]["N"].ToString());
        Backend.GameInfo.InsertLog("Ad_Log", param, (callback) => { });
        mainServer.gem_amount.text = string.Format("{0:n0}", int.Parse(mainServer.item_Json["rows"][0]["gem"]["N"].ToString()));

        mainServer.warningPopUp.SetActive(true);
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
        // Here "Got " sits outside the colour tag, and names in languages other than English are
        // also bolded.
        if(GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append("Got ");
        }
        mainServer.mainServer_Potion.sb.Append("<color=#AF17C3>");
        if(GameManager.gameManager.nation != "en") {
            mainServer.mainServer_Potion.sb.Append("<b>");
        }
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[56][GameManager.gameManager.nation].ToString());
        if(GameManager.gameManager.nation == "ko" || GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append(" ");
        }
        if(GameManager.gameManager.nation != "en") {
            mainServer.mainServer_Potion.sb.Append("</b>");
        }
        mainServer.mainServer_Potion.sb.Append("</color>");
        if (GameManager.gameManager.nation == "zh_TW") {
            mainServer.mainServer_Potion.sb.Append("<b>獲得</b>");
        }
        mainServer.mainServer_Potion.sb.Append((int)RandomGem);
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[163][GameManager.gameManager.nation].ToString());
        mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
    }
    /// <summary>
    /// Sets the heart field to exactly 3 rather than adding to it, logs the values before and
    /// after, and refreshes the display through Heart_Update. No stamp or countdown is written.
    /// </summary>
    public void Ad_Heart_Reward () {
        Reward_check = true;
        Param param = new Param();
        param.Add("What_Ad", "Heart");

        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        param.Add("Previous_Heart", mainServer.item_Json["rows"][0]["heart"]["N"].ToString());
        Param param3 = new Param();
        param3.Add("heart", 3);
        Backend.GameInfo.Update("item", mainServer.inDate, param3);
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        param.Add("After_Heart",  mainServer.item_Json["rows"][0]["heart"]["N"].ToString());
        Backend.GameInfo.InsertLog("Ad_Log", param, (callback) => {});
        mainServer.Heart_Update();
        mainServer.warningPopUp.SetActive(true);
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
        if(GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append("Got ");
        }
        mainServer.mainServer_Potion.sb.Append("<color=#D74E28>");
        if(GameManager.gameManager.nation != "en") {
            mainServer.mainServer_Potion.sb.Append("<b>");
        }
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[184][GameManager.gameManager.nation].ToString());
        if(GameManager.gameManager.nation == "ko" || GameManager.gameManager.nation == "en") {
            mainServer.mainServer_Potion.sb.Append(" ");
        }
        if(GameManager.gameManager.nation != "en") {
            mainServer.mainServer_Potion.sb.Append("</b>");
        }
        mainServer.mainServer_Potion.sb.Append("</color>");
        if (GameManager.gameManager.nation == "zh_TW") {
            mainServer.mainServer_Potion.sb.Append("<b>獲得</b>");
        }
        mainServer.mainServer_Potion.sb.Append("3");
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[163][GameManager.gameManager.nation].ToString());
        mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
    }

    /// <summary>
    /// Decides the shield button state from the cached table and mainServer.current_time. Less than
    /// one whole hour since the stamp starts a countdown of the remainder: 20m15s elapsed gives
    /// Ad_Shield_Timer(0, 39, 44), shown as "00 : 39". Otherwise the label reads "AD", the rect
    /// moves to x 51 and the image shows.
    /// </summary>
    public void Ad_Shield_Check() {
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_Shield"]["S"].ToString());
        result = mainServer.current_time - ad_time;
        if (result.Days * 24 + result.Hours < 1) {
            shield_RectTransform.anchoredPosition = new Vector2(0, 0);
            shield_Image.gameObject.SetActive(false);
            StartCoroutine(Ad_Shield_Timer(-result.Hours, 59 - result.Minutes, 59 - result.Seconds));
        }
        else {
            shield_timer_text.text = "AD";
            shield_RectTransform.anchoredPosition = new Vector2(51, 0);
            shield_Image.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Fetches server time and the Ad table again instead of using the cache. It asks aD_Controller
    /// for the shield ad only when at least one whole hour has passed; otherwise the tap does
    /// nothing.
    /// </summary>
    public void Ad_Shield_Click() {
        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_Shield"]["S"].ToString());
        result = current_Time - ad_time;
        if (result.Days * 24 + result.Hours >= 1) {
            aD_Controller.Ad_Shield_Reward_1();
        }
    }

    /// <summary>
    /// Two-hour version of the shield check. 1h20m30s elapsed gives Ad_Coin_Timer(0, 39, 29), while
    /// 5m0s elapsed gives (1, 54, 59), shown as "01 : 54".
    /// </summary>
    public void Ad_Coin_Check() {
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_coin"]["S"].ToString());
        result = mainServer.current_time - ad_time;
        if (result.Days * 24 + result.Hours < 2) {
            coin_RectTransform.anchoredPosition = new Vector2(0, 0);
            coin_Image.gameObject.SetActive(false);
            StartCoroutine(Ad_Coin_Timer(1 - result.Hours, 59 - result.Minutes, 59 - result.Seconds));
        }
        else {
            coin_timer_text.text = "AD";
            coin_RectTransform.anchoredPosition = new Vector2(51, 0);
            coin_Image.gameObject.SetActive(true);
        }

    }
    /// <summary>
    /// Same fresh-read gate as Ad_Shield_Click, with a two-hour threshold on ad_coin.
    /// </summary>
    public void Ad_Coin_Click() {
        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_coin"]["S"].ToString());
        result = current_Time - ad_time;
        if (result.Days * 24 + result.Hours >= 2) {
            aD_Controller.Ad_Coin_Reward_Random();
        }
    }


    /// <summary>
    /// Same two-hour logic as Ad_Coin_Check, using the gem stamp and widgets.
    /// </summary>
    public void Ad_Gem_Check() {
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_gem"]["S"].ToString());
        result = mainServer.current_time - ad_time;
        if (result.Days * 24 + result.Hours < 2) {
            gem_RectTransform.anchoredPosition = new Vector2(0, 0);
            gem_Image.gameObject.SetActive(false);
            StartCoroutine(Ad_Gem_Timer(1 - result.Hours, 59 - result.Minutes, 59 - result.Seconds));
        }
        else 
        {
            gem_timer_text.text = "AD";
            gem_RectTransform.anchoredPosition = new Vector2(51, 0);
            gem_Image.gameObject.SetActive(true);
        }

    }
    /// <summary>
    /// Two-hour gate on ad_gem before asking aD_Controller for the gem ad.
    /// </summary>
    public void Ad_Gem_Click() {
        current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
        ad_time = DateTime.Parse(ad_table["rows"][0]["ad_gem"]["S"].ToString());
        result = current_Time - ad_time;
        if (result.Days * 24 + result.Hours >= 2) {
            aD_Controller.Ad_Gem_Reward_Random();
        }
    }


    /// <summary>
    /// The heart button has no cooldown check; it is always put in its "AD" state.
    /// </summary>
    public void Ad_Heart_Check () {
            map_timer_text.text = "AD";
            map_RectTransform.anchoredPosition = new Vector2(51, 0);
            map_Image.gameObject.SetActive(true);
    }
    /// <summary>
    /// The heart ad is offered only when heart plus s_heart is below 1. Otherwise a click sound
    /// plays and menu[186] is shown as a warning.
    /// </summary>
    public void Ad_Heart_Click () {
        if (int.Parse(mainServer.item_Json["rows"][0]["heart"]["N"].ToString()) +
            int.Parse(mainServer.item_Json["rows"][0]["s_heart"]["N"].ToString()) < 1) {
            current_Time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
            ad_table = Backend.GameInfo.GetPrivateContents("Ad").GetReturnValuetoJSON();
            ad_time = DateTime.Parse(ad_table["rows"][0]["ad_Heart"]["S"].ToString());
            result = current_Time - ad_time;
                aD_Controller.Ad_Heart_Reward();
        }
        else {
            mainServer.mainSound.ButtonSound();
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = GameManager.gameManager.menu[186][GameManager.gameManager.nation].ToString();
        }
    }


    /// <summary>
    /// Runs only with no Unlimited_Life key and fewer than 5 hearts in total; otherwise it goes
    /// straight to Day_Map_Check. Time since save_time is counted in whole minutes with seconds
    /// dropped, so 3m20s counts as 3. Up to 10 minutes starts Ad_Life_Timer for the rest of a
    /// 10-minute interval; beyond that the text is hidden.
    /// </summary>
    public void Ad_Life_Check() {
        if(!mainServer.item_Json["rows"][0].Keys.Contains("Unlimited_Life")) {
            if (int.Parse(mainServer.item_Json["rows"][0]["heart"]["N"].ToString()) +
                int.Parse(mainServer.item_Json["rows"][0]["s_heart"]["N"].ToString()) < 5) {
                ad_time = DateTime.Parse(mainServer.item_Json["rows"][0]["save_time"]["S"].ToString());
                result = mainServer.current_time - ad_time;
                float total_time = result.Days * 1440 + result.Hours * 60 + result.Minutes;
                if (total_time <= 10) {
                    life_time_text.gameObject.SetActive(true);
                    float hour = result.Hours;
                    float min = result.Minutes;
                    float second = result.Seconds;
                    // Exactly 10 whole minutes plus some seconds is clamped to 10:00. The timer
                    // then receives (0, 0, 0) and turns it into a one-minute count.
                    if (total_time >= 10 && result.Seconds > 0) {
                        min = 10;
                        second = 0;
                    }
                    // The seconds are passed negated so the timer subtracts them. 3m20s elapsed
                    // becomes (0, 7, -20), which the timer settles to about 06:40 on its first
                    // frame.
                    StartCoroutine(Ad_Life_Timer(-hour, 10 - min, -second));
                }
                else {
                    life_time_text.gameObject.SetActive(false);
                    mainServer.Day_Map_Check();
                }
            }
            else {
                mainServer.Day_Map_Check();
            }
        }
    }
    /// <summary>
    /// Counts down a shield cooldown shown as hours and minutes. timeCount holds the time spent in
    /// the current minute as a negative offset that starts at second - 60. So second 44 leaves 44
    /// seconds before the first tick, and second 0 leaves a full minute. Each tick drops a minute,
    /// borrows from the hour at zero and carries the leftover fraction by adding 60.
    /// </summary>
    IEnumerator Ad_Shield_Timer(ObscuredInt hour, ObscuredInt min, ObscuredFloat second) {
        // A minute value of 60 is folded into the hour, so (0, 60, s) becomes (1, 59, s).
        if (min == 60) {
            min -= 1;
            hour += 1;
        }
        ObscuredFloat timeCount = 0;
        // A start of zero hours and zero minutes is shown as one minute, so the label never reads
        // 00 : 00. For example, (0, 0, 30) shows "00 : 01" for 30 seconds and then ends.
        if (min == 0 && hour == 0)  {
            min += 1;
            timeCount = timeCount + (second - 60);
        }
        else if (second != 0) {
            timeCount = timeCount + (second - 60);
        }
        shield_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
        // && binds tighter than ||, so a negative hour keeps the loop running even after ad_check
        // is set.
        while (min > -1 && !ad_check || hour < 0)  {
            timeCount = timeCount - Time.deltaTime;
            if (timeCount <= -60) {
                // Reaching 00 : 01 with no hours left ends the count. min is set to the sentinel
                // -2, which fails the loop test and skips the label update.
                if (min <= 0 || (min == 1 && hour == 0))  {
                    if (hour == 0) {
                        min = -2;
                    }
                    else {
                        hour -= 1;
                        min = 59;
                    }
                }
                else {
                    min -= 1;
                }
                timeCount += 60;
                if (min != -2) {
                    shield_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
                }
            }
            yield return null;
        }
        // Only a countdown that ran out, not one halted by ad_check, restores the "AD" state.
        if(!ad_check) {
            shield_timer_text.text = "AD";
            shield_RectTransform.anchoredPosition = new Vector2(51, 0);
            shield_Image.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same countdown as Ad_Shield_Timer, driving the coin label, rect and image.
    /// </summary>
    IEnumerator Ad_Coin_Timer(ObscuredInt hour, ObscuredInt min, ObscuredFloat second) {
        if (min == 60) {
            min -= 1;
            hour += 1;
        }
        ObscuredFloat timeCount = 0;
        if (min == 0 && hour == 0) {
            min += 1;
            timeCount = timeCount + (second - 60);
        }
        else if (second != 0) {
            timeCount = timeCount + (second - 60);
        }
        coin_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
        while (min > -1 && !ad_check || hour < 0) {
            timeCount = timeCount - Time.deltaTime;
            if (timeCount <= -60) {
                if (min <= 0 || (min == 1 && hour == 0)) {
                    if (hour == 0) {
                        min = -2;
                    }
                    else {
                        hour -= 1;
                        min = 59;
                    }
                }
                else {
                    min -= 1;
                }
                timeCount += 60;
                if (min != -2) {
                    coin_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
                }
            }
            yield return null;
        }
        if (!ad_check) {
            coin_timer_text.text = "AD";
            coin_RectTransform.anchoredPosition = new Vector2(51, 0);
            coin_Image.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same countdown as Ad_Shield_Timer for the gem widgets; the explicit parentheses give the
    /// same loop test.
    /// </summary>
    IEnumerator Ad_Gem_Timer(ObscuredInt hour, ObscuredInt min, ObscuredFloat second) {
        if (min == 60) {
            min -= 1;
            hour += 1;
        }
        ObscuredFloat timeCount = 0;
        if (min == 0 && hour == 0) {
            min += 1;
            timeCount = timeCount + (second - 60);
        }
        else if (second != 0) {
            timeCount = timeCount + (second - 60);
        }
        gem_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
        while ((min > -1 && !ad_check) || hour < 0) {
            timeCount = timeCount - Time.deltaTime;
            if (timeCount <= -60) {
                if (min <= 0 || (min == 1 && hour == 0)) {
                    if (hour == 0) {
                        min = -2;
                    }
                    else {
                        hour -= 1;
                        min = 59;
                    }
                }
                else {
                    min -= 1;
                }
                timeCount += 60;
                if (min != -2) {
                    gem_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
                }
            }
            yield return null;
        }
        if (!ad_check) {
            gem_timer_text.text = "AD";
            gem_RectTransform.anchoredPosition = new Vector2(51, 0);
            gem_Image.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same countdown as Ad_Shield_Timer, driving the map widgets that Ad_Heart_Check also sets.
    /// </summary>
    IEnumerator Ad_Heart_Timer(ObscuredInt hour, ObscuredInt min, ObscuredFloat second) {
        if (min == 60) {
            min -= 1;
            hour += 1;
        }
        ObscuredFloat timeCount = 0;
        if (min == 0 && hour == 0) {
            min += 1;
            timeCount = timeCount + (second - 60);
        }
        else if (second != 0) {
            timeCount = timeCount + (second - 60);
        }
        map_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
        while ((min > -1 && !ad_check) || hour < 0) {
            timeCount = timeCount - Time.deltaTime;
            if (timeCount <= -60) {
                if (min <= 0 || (min == 1 && hour == 0)) {
                    if (hour == 0) {
                        min = -2;
                    }
                    else {
                        hour -= 1;
                        min = 59;
                    }
                }
                else {
                    min -= 1;
                }
                timeCount += 60;
                if (min != -2) {
                    map_timer_text.text = string.Format("{0:D2} : {1:D2}", hour, min);
                }
            }
            yield return null;
        }
        if (!ad_check) {
            map_timer_text.text = "AD";
            map_RectTransform.anchoredPosition = new Vector2(51, 0);
            map_Image.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Counts down the next life in minutes and seconds. min2 holds whole minutes and timeCount the
    /// negative offset within the minute, so the seconds shown are 60 + floor(timeCount). The loop
    /// ends when min2 passes zero or ad_check is set, and either way Day_Map_Check runs afterwards.
    /// </summary>
    IEnumerator Ad_Life_Timer(float hour, float min, float second)  {
        ObscuredInt min2 = Mathf.FloorToInt(min);
        ObscuredFloat timeCount = 0;
        if (min2 == 0 && hour == 0)  {
            min2 += 1;
            timeCount = timeCount + (second - 60);
        }
        else if (second != 0) {
            timeCount = timeCount + (second - 60);
        }
        // A negative seconds argument can put the seconds field outside 0 to 59 here, such as
        // 07:-20. The first loop pass rewrites the text before the first yield.
        life_time_text.text = string.Format("{0:D2}:{1:D2}", min2, 60 + Mathf.FloorToInt(timeCount));
        ObscuredBool check = false;
        ObscuredBool check2 = false;
        life_time_text.gameObject.SetActive(true);
        while (!check && !ad_check) {
            timeCount = timeCount - Time.deltaTime;
            // Once "00:00" has been shown the text is frozen, so the final tick to min2 = -1 never
            // writes a negative minute to the label.
            if (life_time_text.text == "00:00") {
                check2 = true;
            }
            if (timeCount <= -60) {
                min2 -= 1;
                timeCount += 60;
                if (min2 == -1) {
                    check = true;
                    // The text is hidden at expiry only when the cached item row's heart field
                    // reads 9; item_Json is not re-read here.
                    if (int.Parse(mainServer.item_Json["rows"][0]["heart"]["N"].ToString()) == 9) {
                        life_time_text.gameObject.SetActive(false);
                    }
                }
            }
            if (!check2) {
                life_time_text.text = string.Format("{0:D2}:{1:D2}", min2, 60 + Mathf.FloorToInt(timeCount));
            }
            // A full ten-minute start would show 10:59 on the first pass. Clamping to 9 makes the
            // display run from 09:59 to 00:00 over the same ten minutes.
            if (min2 == 10) {
                min2 = 9;
            }
            yield return null;
        }
        check2 = false;
        check = false;
        mainServer.Day_Map_Check();
    }
}

/*
 * Refills the player's hearts on server time, one heart per full 10 minutes since the stored
 * save_time and capped at 5, and shows a countdown to the next heart. Start calls Day_Map_Check,
 * which makes sure save_time exists and hands off to Check_day. Check_day writes the new heart
 * count and save_time back and calls Ad_Life_Check, which starts the Ad_Life_Timer coroutine. When
 * the countdown ends, Ad_co reloads server time and item data and calls Day_Map_Check again, so
 * the cycle repeats. If row 0 holds Unlimited_Life, none of this runs.
 */
using BackEnd;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Life_Script : MonoBehaviour
{
    public Item item;
    private DateTime current_time; // 현재 시간체크
    private DateTime ad_time; // 광고 체크 시간
    private TimeSpan result; // 현재 시간체크 - 하트 저장된 시간

    public Text life_time_text; // 하트 시간 체크(10분에 한번)
    /// <summary>
    /// Set by Ad_co while it reloads data; Ad_Life_Timer's loop exits while it is true.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool ad_check; // 광고 코루틴 on/off 체크
    /// <summary>
    /// When true, Ad_Life_Timer sets its minute count back to 9 on the next frame and clears this
    /// flag.
    /// </summary>
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check3;
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check4;
    /// <summary>
    /// Set by Start only when hearts are limited; a resume from pause restarts Ad_co only if this
    /// is set.
    /// </summary>
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check5;
    /// <summary>
    /// Keeps Ad_Life_Check from starting a second countdown; Ad_co clears it before the next check.
    /// </summary>
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check6;
    /// <summary>
    /// Set on resume from pause to end the running Ad_Life_Timer loop without that loop calling
    /// Ad_co itself; Ad_co clears it.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check7;
    /// <summary>
    /// Any value above 1 makes Ad_Life_Timer set check3 on every frame.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt test_int;
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredBool bPaused; // 포커스 체크

    private void OnApplicationPause(bool pause)
    {
        if(pause)
        {
            bPaused = true;
        }
        else
        {
            if(bPaused == true)
            {
                bPaused = false;
                if(!item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
                {
                    // Only acts while the player has hp left in a stage not yet cleared; otherwise
                    // returning from pause changes nothing.
                    if((float)item.player.playerHp > 0 && item.player.stageClearCheck == false)
                    {
                        check7 = true;
                        StopCoroutine(Ad_co());
                        // Reloaded synchronously so the restarted check works from the server's
                        // current heart counts.
                        item.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                        if (check5 == true)
                        {
                            StartCoroutine(Ad_co());
                        }
                    }  
                }
            }
        }
    }
    private IEnumerator Ad_co() // 광고용
    {
        ad_check = true;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);
        check6 = false;
        current_time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()); // 시간 체크하는 바로 그 시점
        // Both flags are cleared here so the next Ad_Life_Timer loop is not ended at once.
        ad_check = false;
        check7 = false;
        // Hearts spent on the stage since it started are on the server, not in the copy taken then.
        item.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        Day_Map_Check();
    }

    void Start()
    {
        // With Unlimited_Life the heart image and timer are hidden and no refill cycle is started.
        if (!item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            Day_Map_Check();
            check5 = true;
        }
        else
        {
            item.life_image.gameObject.SetActive(false);
            life_time_text.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs Check_day for each row that has save_time. The first row without one gets a save_time
    /// one day before server time, and ch keeps this to once per call. The first Check_day then
    /// sees at least 1440 minutes and refills up to the cap of 5.
    /// </summary>
    public void Day_Map_Check()
    {
        bool ch = false;
        if (!item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            for (int i = 0; i < item.item_Json["rows"].Count; i++)
            {
                if (item.item_Json["rows"][i].Keys.Contains("save_time"))
                {
                    Check_day();
                }
                else if (ch == false)
                {
                    // 만약 저장시간이 업다면 새로 만들어준다.
                    DateTime time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()).AddDays(-1);

                    Param param = new Param();
                    param.Add("save_time", time.ToString());
                    Backend.GameInfo.Update("item", (string)item.inDate, param);
                    // Reloaded synchronously so Check_day reads the save_time just written.
                    item.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
                    Check_day();
                    Debug.Log("필드생성");
                    ch = true;
                }
            }
        }
    }
    private void Check_day()
    {
        DateTime time = DateTime.Parse(item.item_Json["rows"][0]["save_time"]["S"].ToString());
        current_time = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        TimeSpan result = current_time - time;
        // Elapsed whole minutes with seconds dropped: 1 day 2 h 5 min 40 s gives 1440 + 120 + 5 =
        // 1565.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt calculation = result.Days * 24 * 60 + result.Hours * 60 + result.Minutes;
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt save_values = 10;
        // The total (heart and s_heart) decides whether to refill; only heart is refilled and written back below.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt life = int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item.item_Json["rows"][0]["s_heart"]["N"].ToString());
        // A refill needs at least one full 10-minute interval and a combined total below 5.
        if ((int)calculation >= save_values && (int)life < 5) // 도달했는데 5개보다 작을 떄
        {
            for (int i = 0; i < item.item_Json["rows"].Count; i++)
            {
                if (!item.item_Json["rows"][i].Keys.Contains("Unlimited_Life"))
                {
                    // Example: 25 minutes since save_time with heart 2 gives up_number 2 and heart
                    // 4. save_time moves 20 minutes forward, so the 5 leftover minutes count
                    // toward the next heart.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt up_number = (int)calculation / (int)save_values; // 시간이 얼마나 지났는지 계산해서 현재 몇개의 하트인지 적어주고
                    life = int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) + (int)up_number;
                    if ((int)life > 5)
                    {
                        life = 5;// 5개가 지나도 상관없이 최대 5개로 기록
                    }
                    Param param = new Param();
                    param.Add("heart", (int)life);
                    if ((int)life == 5)
                    {
                        // At the cap, save_time becomes the current server time, so later checks
                        // measure from this moment and not from the old time.
                        param.Add("save_time", current_time.ToString());
                        life_time_text.gameObject.SetActive(false);
                    }
                    else
                    {
                        param.Add("save_time", time.AddMinutes((int)save_values * (int)up_number).ToString()); // 거기에 10분을 곱해주고 시간을 더해준 시간을 저장해준다.
                    }
                    // The update runs asynchronously and item_Json is not reloaded in this branch.
                    // For that reason item.heart is set directly, and Ad_Life_Check still reads
                    // the earlier save_time from item_Json.
                    Backend.GameInfo.Update("item", (string)item.inDate, param, (e) => { });
                    // ====================================동기화
                    item.heart = life;
                    item.Update_life();// 하트 갱신
                    // ==========================================
                    if ((int)life < 5)
                    {
                        // Makes a countdown that is already running restart at 9 minutes, since
                        // check6 blocks Ad_Life_Check from starting a second one.
                        check3 = true;
                        Ad_Life_Check();
                    }
                }
            }
        }
        else // 만약 5개라면 10분만 시작
        {
            // Reached when under 10 minutes have passed or the total is already 5 or more. At 5 or
            // more, save_time is reset to now and reloaded; otherwise the countdown starts from
            // the stored save_time.
            if (int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item.item_Json["rows"][0]["s_heart"]["N"].ToString()) > 4 ) // 하트가 5개 이상이면 현재 시간으로 저장해준다.
            {
                Param param = new Param();
                param.Add("save_time", current_time.ToString()); // 100% 초기화
                Backend.GameInfo.Update("item", (string)item.inDate, param);
                item.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
            }
            else
            {
                Ad_Life_Check();
            }
            // Only heart is copied into item.heart; s_heart is not included.
            item.heart = int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString());
            item.Update_life();
        }
    }

    /// <summary>
    /// check6 is set even when the total is 5 or more, so at most one pass per cycle runs until
    /// Ad_co clears it. Elapsed time uses current_time from the last Check_day or Ad_co.
    /// </summary>
    public void Ad_Life_Check() // UI가 켜지손 동시에 작동하는 것을 방지하기 위해
    {
        if (!check6)
        {
            if (!item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
            {
                if (int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item.item_Json["rows"][0]["s_heart"]["N"].ToString()) < 5) // 하트개수가 5개보다 작을 때만
                {
                    ad_time = DateTime.Parse(item.item_Json["rows"][0]["save_time"]["S"].ToString());
                    result = current_time - ad_time;
                    float total_time = result.Days * 24 * 60 + result.Hours * 60 + result.Minutes;
                    if (total_time > 9)
                    {
                        // Reduces to minutes into the current 10-minute interval: 23 becomes 3.
                        total_time %= 10;
                    }
                    if (total_time < 10)
                    {
                        life_time_text.gameObject.SetActive(true);
                        float time_h = result.Minutes;
                        float time_s = result.Seconds;
                        // Passes the remaining minutes and the negated seconds: 3 min 20 s elapsed
                        // gives 7 and -20.
                        StartCoroutine(Ad_Life_Timer(0f, 10 - time_h, 0f - time_s));
                    }
                }
                check6 = true;
            }
        }
    }
    /// <summary>
    /// Counts down with min2 as whole minutes and timeCount running from 0 toward -60 within each
    /// minute, shown as 60 plus timeCount. Tracing 7 and -20: timeCount starts at -80, and the
    /// first frame rolls min2 to 6 and timeCount to -20, showing 06:40. hour is only compared with
    /// 0.
    /// </summary>
    private IEnumerator Ad_Life_Timer(float hour, float min, float second)
    {
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt min2 = Mathf.FloorToInt(min);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat timeCount = 0;
        CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check = false;
        CodeStage.AntiCheat.ObscuredTypes.ObscuredBool check2 = false;
        // With no whole minute left, min2 is raised to 1 so the first-frame rollover lands at 0
        // minutes.
        if(min2 == 0 && hour == 0)
        {
            min2 += 1;
            timeCount += (second - 60f);
        }else if(second != 0)
        {
            timeCount += (second - 60f);
        }
        life_time_text.text = string.Format("{0:D2}:{1:D2}", min2, 60 + Mathf.FloorToInt(timeCount));
        // The loop ends once min2 passes below 0, or as soon as ad_check or check7 is set.
        while (check == false && ad_check == false && check7 == false) // ad_check 일 경우 삭제하려는 시점임
        {
            if ((int)test_int > 1)
            {
                check3 = true;
            }
            timeCount -= Time.deltaTime;
            // Once the text reads 00:00 it stops updating and holds that until the loop ends.
            if (life_time_text.text == "00:00")
            {
                check2 = true;
            }
            if (timeCount <= -60f)
            {
                min2 -= 1;
                timeCount += 60f;
                if (min2 == -1)
                {
                    check = true;
                    if (int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) == 9)
                    {
                        life_time_text.gameObject.SetActive(false);
                    }
                }
            }
            if (check2 == false)
            {
                life_time_text.text = string.Format("{0:D2}:{1:D2}", min2, 60 + Mathf.FloorToInt(timeCount));
            }
            
            if (check3 == true)
            {
                min2 = 9;
                check3 = false;
            }
            yield return null;
        }
        check2 = false;
        check = false;
        // A countdown that finished normally runs Ad_co to recheck hearts and possibly start the
        // next timer. When check7 ended it, the pause handler starts Ad_co instead.
        if(check7 == false)
        {
            StartCoroutine(Ad_co());
        }
    }
}

/*
 * Drives a series of manual test calls against the BackEnd game server SDK from a Unity
 * MonoBehaviour: on start it initializes the SDK, logs in (or signs up) with fixed credentials and
 * reads the player's nickname. Its public methods mostly come in pairs, a blocking call and an
 * "A"-prefixed overload that takes a callback, covering table lists, row reads,
 * insert/update/delete, logs and charts. Results are logged, and a few are kept in shared fields
 * that later calls depend on. Indate comes from an insert or lookup and is used by update and
 * delete, gamer_indates from a nickname search, ChartName and ChartFileUuid from chart calls. So
 * the method that fills a field must run before the one that reads it.
 */
using System.Collections.Generic;
using BackEnd;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using BackEnd.Tcp;

public class GameDataTest : MonoBehaviour
{


    /// <summary>
    /// Set by the AGetChartSave callback and read by Update, which does the chart save and the
    /// PlayerPrefs log on a later frame and then clears the flag so they run only once per
    /// successful fetch.
    /// </summary>
    private bool isChartSuccess;
    /// <summary>
    /// Replaced by the result object from the callback in AGetChartSave, then passed to SaveChart
    /// in Update and cleared afterwards.
    /// </summary>
    private BackEnd.BackendReturnObject chart = new BackEnd.BackendReturnObject();

    private string public_table_name = "public_table";

    private string private_table_name = "private_table";

    private string log_name = "log_name";//로그명 

    /// <summary>
    /// Row key shared by the insert, lookup, update and delete methods. It holds whichever row was
    /// recorded last, from either table, and stays null until one of them succeeds.
    /// </summary>
    private string Indate;
    private string ChartName;
    /// <summary>
    /// Filled only by GetChartList or AGetChartList, and only when the first row has a
    /// selectedChartFile entry; otherwise it keeps its previous value, null at first, which
    /// GetChartOne then passes on.
    /// </summary>
    private string ChartFileUuid;//uuid , chart nick name

    private string id = "customid";//ID약식

    private string pw = "thebackend";//pw 약식

    private string nickname = "customid2";

    private List<string> gamer_indates = new List<string>(); //nickname으로 gamerIndate들 얻는데 중복이 가능하므로 list에 저장

    /// <summary>
    /// Initialize is given backendCallback to run, so the login step is reached both on first start
    /// and when the SDK was already initialized by another object.
    /// </summary>
    void Start()
    {
        //초기화
        if(false == Backend.IsInitialized) 
        {
            Backend.Initialize(backendCallback); // 뒤끝 초기화
        }
        else 
        {
            backendCallback();
        }
    }

    void backendCallback()
    {
        // Re-checks initialization, because a callback that runs after a failed Initialize must
        // not attempt a login.
        if(Backend.IsInitialized)
        {
            var bro = Backend.BMember.CustomLogin(id, pw, string.Empty);
            if (bro.IsSuccess() == true)
            {
                Debug.Log("CustomLogin: " + bro);
            }
            else
            {
                // A failed login is treated as a missing account: the same id and password are
                // sent to CustomSignUp, and only the sign-up result is logged, not retried as a
                // login.
                Debug.Log("CustomLogin: " + bro);
                Debug.Log("CustomSignup: " + Backend.BMember.CustomSignUp(id, pw, string.Empty));
            }

            // Runs whether login or sign-up succeeded, so its calls go out even when both failed.
            getMyNickname();
        }
    }

    public void getMyNickname()
    {
        Backend.BMember.CreateNickname(true, id);
        BackEnd.BackendReturnObject myinfo = Backend.BMember.GetUserInfo();
        Debug.Log(myinfo);
        if (true == myinfo.IsSuccess())
        {
            // The nickname sits at row.nickname in the user info JSON, and the null branch below
            // covers an account that has none.
            JsonData data = myinfo.GetReturnValuetoJSON()["row"]["nickname"];
            if (null != data)
            {
                string x = data.ToString();
                Debug.Log("NickName is NOT null which is " + x);
            }
            else
            {
                Debug.Log("NickName is null");
            }
        }
    }


    void Update()
    {
        // Keeping the save here lets the callback only record its result; the flag is reset before
        // logging so an exception in the log call cannot cause a repeat save.
        if (isChartSuccess)
        {
            Debug.Log("-----------------Update-----------------");
            Backend.Chart.SaveChart(chart);
            isChartSuccess = false;
            PlayerPrefsChartOne();
            // Cleared only after SaveChart and the PlayerPrefs read, since both still need its
            // contents.
            chart.Clear();
        }
    }

    #region GetTableList

    public void GetTableList()
    {
        Debug.Log("-----------------GetTableList-----------------");
        Debug.Log(Backend.GameInfo.GetTableList());
    }

    public void AGetTableList()
    {
        Debug.Log("-----------------AGetTableList-----------------");
        Backend.GameInfo.GetTableList((tablelist) =>
        {
            Debug.Log(tablelist);
        });
    }
    #endregion

    #region GetPublicList

    public void GET_PUBLIC_LIST()
    {
        Debug.Log("-----------------GET_PUBLIC_LIST-----------------");
        var bro = Backend.GameInfo.GetPublicContents(public_table_name);
        Debug.Log(bro);

    }

    public void AGET_PUBLIC_LIST()
    {
        Debug.Log("-----------------AGET_PUBLIC_LIST-----------------");
        Backend.GameInfo.GetPublicContents(public_table_name, (bro)=>{
            Debug.Log(bro);
        });

        // Same table read as above, but through the overload that also takes the number 2 before
        // the callback.
        Backend.GameInfo.GetPublicContents(public_table_name, 2, (bro) =>
        {
            Debug.Log(bro);
        });
    }
    #endregion


    #region GetPrivate_List

    public void GET_PRIVATE_LIST()
    {
        Debug.Log("-----------------GET_PRIVATE_LIST-----------------");
        BackEnd.BackendReturnObject bro = Backend.GameInfo.GetPrivateContents(private_table_name);
        Debug.Log(bro);

    }

    //private테이블에 list를 불러옴
    public void AGET_PRIVATE_LIST()
    {
        Debug.Log("-----------------AGET_PRIVATE_LIST-----------------");
        Backend.GameInfo.GetPrivateContents(private_table_name, (bro)=>{
            Debug.Log(bro);
        });
    }
    #endregion


    #region GetGamerIndate_ByNickname

    void GetGamerIndateByNickname()
    {
        Debug.Log("-----------------Get_GamerIndate_ByNickname-----------------");
        var bro = Backend.Social.GetGamerIndateByNickname(nickname);
        Debug.Log(bro);
        if (bro.IsSuccess())
        {
            LitJson.JsonData json = bro.GetReturnValuetoJSON();
            // Emptied first so a nickname that now matches fewer players does not leave stale
            // entries from an earlier search.
            gamer_indates.Clear();
            for (int i = 0; i < json["rows"].Count; ++i)
            {
                // Each row's inDate is wrapped in an object keyed by "S", the string-typed value;
                // with two matching rows, two entries are added in row order.
                string gamer_indate = json["rows"][i]["inDate"]["S"].ToString();
                Debug.Log(gamer_indate);
                gamer_indates.Add(gamer_indate);
            }
        }


    }
    #endregion

    #region GetPublic_Contents_By_GamerIndate


    //닉네임으로 가져옴
    public void GetPublicContentsByGamerIndate()
    {
        // Runs the blocking nickname search first, so gamer_indates is up to date before the count
        // check; only the first match, index 0, is read.
        GetGamerIndateByNickname();
        Debug.Log("-----------------GetPublicContentsByGamerIndate-----------------");
        if (gamer_indates.Count > 0)
        {
            var bro = Backend.GameInfo.GetPublicContentsByGamerIndate(public_table_name, gamer_indates[0]);
            Debug.Log(bro);
        }
        else
        {
            Debug.Log("there is NO member whoes nickname is " + nickname);
        }
    }

    public void AGetPublicContentsByGamerIndate()//닉네임에대한 테이블
    {
        GetGamerIndateByNickname();
        Debug.Log("-----------------AGetPublicContentsByGamerIndate-----------------");
        // Unlike the blocking version, an empty match list here produces no log message.
        if (gamer_indates.Count > 0)
        {
            Backend.GameInfo.GetPublicContentsByGamerIndate(public_table_name, gamer_indates[0], (result) =>
            {
                Debug.Log(result);
            });
           
        }
    }
    #endregion

    #region Get_Contents_ByIndate
    
    public void GetContentsByIndate()
    {
        // Reads the public table list only to take the first row's inDate, then fetches that same
        // row again by key. The key is also kept in Indate, so later update or delete calls target
        // this row.
        var bro = Backend.GameInfo.GetPublicContents(public_table_name);

        JsonData view = bro.GetReturnValuetoJSON();
        if (view["rows"].Count > 0)
        {
            Indate = view["rows"][0]["inDate"]["S"].ToString();
            Debug.Log("-----------------GetContentsByIndate(public)-----------------");
            var bro2 = Backend.GameInfo.GetContentsByIndate(public_table_name, Indate);
            Debug.Log(bro2.GetReturnValue());
        }
        else
        {
            Debug.Log("there is no data");
        }
    }
    public void AGetContentsByIndate()
    {
        // The private table list is fetched with a blocking call; only the second, key-based read
        // uses a callback.
        var bro = Backend.GameInfo.GetPrivateContents(private_table_name);

        JsonData view = bro.GetReturnValuetoJSON();
        if (view["rows"].Count > 0)
        {
            Indate = view["rows"][0]["inDate"]["S"].ToString();
            Debug.Log("-----------------AGetContentsByIndate(private)-----------------");
            Backend.GameInfo.GetContentsByIndate(private_table_name, Indate, (contents) =>
                 {
                     Debug.Log(contents.ToString());
                 });
        }
        else
        {
            Debug.Log("there is no data");
        }
    }
    #endregion

    #region 인서트 업데이트 딜리트 

    public void GameInfoInsert()
    {
        Debug.Log("-----------------GameInfoInsert-----------------");


        Dictionary<string, int> dic_num = new Dictionary<string, int>();            // 숫자들을 받는 딕셔너리 
        dic_num.Add("dic1", 1);
        dic_num.Add("dic4", 2);
        dic_num.Add("dic2", 4);
        Dictionary<string, string> dic_string = new Dictionary<string, string>(); // string들을 받는 딕셔너리
        dic_string.Add("mm", "j");
        dic_string.Add("nn", "n");
        dic_string.Add("dd", "2");
        string[] list_string = new string[] { "a", "b", "c" };                     // 문자열 리스트
        int[] list_num = new int[] { 400, 500, 600 };                              // 숫자 리스트
        Param param = new Param();
        param.Add("pp", "qq");
        param.Add("nn", 123);

        Param parameters = new Param();
        parameters.Add("name", "cheolsu");
        parameters.Add("received", 22);
        // score is sent as the string "200", not a number, and GameInfoUpdate later writes the
        // string "8" to the same column.
        parameters.Add("score", "200");
        parameters.Add("dic_num", dic_num);
        parameters.Add("dic_string", dic_string);
        parameters.Add("list_string", list_string);
        parameters.Add("list_num", list_num);
        // Nests a second Param inside the row, next to the dictionaries and arrays above, so a
        // single insert carries maps, lists and a sub-object.
        parameters.Add("param", param);
        Debug.Log(public_table_name);
        // On success the row key returned by Insert becomes Indate, which GameInfoUpdate and
        // GameInfoDelete then use against the public table.
        var bro = Backend.GameInfo.Insert(public_table_name, parameters);
        Debug.Log(bro);
        if (bro.IsSuccess())
        {
            Indate = bro.GetInDate();
            Debug.Log("indate : " + Indate);
        }
    }

    public void AGameInfoInsert()
    {
        Debug.Log("-----------------AGameInfoInsert-----------------");


        Dictionary<string, int> dic_num = new Dictionary<string, int>();            // 숫자들을 받는 딕셔너리 
        dic_num.Add("dic1", 1);
        dic_num.Add("dic4", 2);
        dic_num.Add("dic2", 4);
        Dictionary<string, string> dic_string = new Dictionary<string, string>(); // string들을 받는 딕셔너리
        dic_string.Add("mm", "j");
        dic_string.Add("nn", "n");
        dic_string.Add("dd", "2");


        Param parameters = new Param();
        parameters.Add("이름",  "cheolsu");
        parameters.Add("sent", 99);
        Debug.Log(private_table_name);
        Backend.GameInfo.Insert(private_table_name, parameters, (insertComplete) =>
        {
            Debug.Log("insert : " + insertComplete);
            if (insertComplete.IsSuccess())
            {
                // Indate is assigned only when the callback runs, so an update or delete started
                // before then uses the previous key.
                Indate = insertComplete.GetInDate();
                Debug.Log("indate : " + Indate);
            }
        });
    }

    public void GameInfoUpdate()
    {
        Debug.Log("-----------------GameInfoUpdate-----------------");
        Param parameters = new Param();
        parameters.Add("score", "8");
        // Indate is whatever the last insert or lookup stored; if that came from the private
        // table, this update against the public table is sent with a key from the other table.
        Debug.Log(Backend.GameInfo.Update(public_table_name, Indate, parameters));
    }

    public void AGameInfoUpdate()
    {
        Debug.Log("-----------------AGameInfoUpdate-----------------");
        Param parameters = new Param();
        parameters.Add("Level", "1001");
        Backend.GameInfo.Update(private_table_name, Indate, parameters, (updateComplete) =>
        {
            Debug.Log(updateComplete);
        });
    }

    public void GameInfoDelete()
    {
        Debug.Log("-----------------GameInfoDelete-----------------");
        Debug.Log(Backend.GameInfo.Delete(public_table_name, Indate));
    }
    
    public void AGameInfoDelete()
    {
        Debug.Log("-----------------AGameInfoDelete-----------------");
        Backend.GameInfo.Delete(private_table_name, Indate, (deleteComplete) =>
        {
            Debug.Log(deleteComplete);
        });
    }
    #endregion

    #region 로그

    public void InsertLog()
    {
        
        Debug.Log("-----------------InsertLog-----------------");
        Param parameters = new Param();
        parameters.Add("이름", "cheolsu");
        parameters.Add("Level", 99);
        // 151111352520 is larger than int's maximum of 2147483647, so C# types this literal as
        // long rather than int.
        parameters.Add("Exp", 151111352520);
        parameters.Add("Gold", 0);
        parameters.Add("Stamina", 1);
        parameters.Add("Cash", 333);
        parameters.Add("LeftTilePiece", 442);
        parameters.Add("RightTilePiece", 230);
        
        Debug.Log(Backend.GameInfo.InsertLog(log_name, parameters));
    }


    public void AInsertLog()
    {
        Debug.Log("-----------------AInsertLog-----------------");
        Param parameters = new Param();
        parameters.Add("이름", "cheolsu");
        parameters.Add("Level", 11);
        parameters.Add("Exp", 151111352520);
        parameters.Add("Gold", 2);
        parameters.Add("Stamina", 44);
        parameters.Add("Cash", 1000);
        Backend.GameInfo.InsertLog(log_name, parameters, (insertLogComplete) =>
        {
            Debug.Log(insertLogComplete);
        });
    }
    
    #endregion
    #region 차트 부분 
    public void GetChartAndSave()
    {
        // All PlayerPrefs keys are deleted first, so the value logged afterwards under ChartName
        // can only come from the chart just fetched and saved.
        PlayerPrefsClear();
        Debug.Log("-----------------GetChartAndSave-----------------");
        BackEnd.BackendReturnObject returnObject = Backend.Chart.GetChartAndSave();
        Debug.Log(returnObject);
        // Takes the chart name from the first row only; PlayerPrefsChartOne then uses it as the
        // PlayerPrefs key.
        ChartName = returnObject.GetReturnValuetoJSON()["rows"][0]["chartName"]["S"].ToString();
        PlayerPrefsChartOne();
    }

    public void AGetChartSave()
    {
        PlayerPrefsClear();
        Debug.Log("-----------------AGetChartAndSave-----------------");
        // This callback only stores its results, and the save and log are left to Update.
        // PlayerPrefs were already cleared above, before the request was sent.
        Backend.Chart.GetChartAndSave((chartsave) =>
        {
            Debug.Log(chartsave);
            isChartSuccess = chartsave.IsSuccess();
            chart = chartsave;
            ChartName = chartsave.GetReturnValuetoJSON()["rows"][0]["chartName"]["S"].ToString();
        });
    }

    public void PlayerPrefsChartOne()
    {
        Debug.Log("-----------------PlayerPrefsChartOne-----------------");
        // Uses ChartName as the key, so it logs the default empty string when the saved chart is
        // stored under some other key or nothing was saved.
        Debug.Log(PlayerPrefs.GetString(ChartName));
    }

    public void GetChartList()
    {
        Debug.Log("-----------------GetChartList-----------------");
        BackendReturnObject returnObject = Backend.Chart.GetChartList();
        Debug.Log(returnObject);
        // Only the first chart in the list is examined; its selected file's uuid is stored at
        // selectedChartFile.M.uuid.S.
        JsonData json = returnObject.GetReturnValuetoJSON()["rows"][0];
        // The uuid is read only when the chart has a selected file, because without the key the
        // nested lookup below would not exist.
        if(true == json.Keys.Contains("selectedChartFile"))
        {
            ChartFileUuid = json["selectedChartFile"]["M"]["uuid"]["S"].ToString();
            Debug.Log("chartuuid " + ChartFileUuid);
        }
    }

    public void AGetChartList()
    {
        Debug.Log("-----------------AGetChartList-----------------");
        Backend.Chart.GetChartList((list) =>
        {
            Debug.Log(list);
            JsonData json = list.GetReturnValuetoJSON()["rows"][0];
            if (true == json.Keys.Contains("selectedChartFile"))
            {
                ChartFileUuid = json["selectedChartFile"]["M"]["uuid"]["S"].ToString();
                Debug.Log("chartuuid " + ChartFileUuid);
            }
        });
    }

    public void GetChartOne()
    {
        Debug.Log("-----------------GetChartOne-----------------");
        // Requests chart contents by the uuid from GetChartList, so that method must have run and
        // found a selected file first.
        BackendReturnObject returnObject = Backend.Chart.GetChartContents(ChartFileUuid);
        Debug.Log(returnObject);
    }

    public void AGetChartOne()
    {
        Debug.Log("-----------------AGetChartOne-----------------");
        Backend.Chart.GetChartContents(ChartFileUuid, (contents) =>
        {
            Debug.Log(contents);
        });
    }
    #endregion 
    public void PlayerPrefsClear()
    {
        // Deletes every PlayerPrefs key, not only chart entries, so any other saved local settings
        // are lost too.
        PlayerPrefs.DeleteAll();
    }
}

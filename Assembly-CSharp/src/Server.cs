/*
 * Gives public entry points that call the BackEnd SDK synchronously and log each returned result
 * object. Start initializes the SDK once, or reuses an existing initialization, and
 * backendCallback then fetches and logs the server's UTC time. Sign-up and login use the id2 and
 * id3 strings as both id and password, so those fields must be set before either is called. The
 * GameInfo methods create, update, read and delete rows of the "item", "character", "Public_Info"
 * and "Statistic" tables. The read and delete paths take the inDate of the first "item" row, so at
 * least one such row must already exist.
 */
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using BackEnd;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Server : MonoBehaviour {


    public Text id;
    public Text password;

    public string fff;
    public string id2;

    public string id3;

    /// <summary>
    /// Initialize receives backendCallback as its completion callback. When the SDK is already
    /// initialized, the callback is invoked directly, so the server-time check still runs on every
    /// Start.
    /// </summary>
    void Start() {
        if (!Backend.IsInitialized)
        {
            Backend.Initialize(backendCallback);
        }
        else
        {
            backendCallback();
        }
    }

    void backendCallback()
    {
        // 서버의 현재 시간 반환
        if (Backend.IsInitialized) {

            // GetServerTime is a blocking call whose JSON return carries the time under "utcTime".
            // That value is logged, and then a second request is made and its whole result object
            // is logged.
            var bro = Backend.Utils.GetServerTime();
            string _serverTime = bro.GetReturnValuetoJSON()["utcTime"].ToString();//서버시간 받아 봄
            Debug.Log(_serverTime);
            Debug.Log(Backend.Utils.GetServerTime());

        }
        // 초기화에 실패한 경우 Backend Error Log 참고
        else
        {

        }
    }

    public void CustomSignUp()
    {
        //CustomSignUp(string id, string password) : 뒤끝 게임 서버 콘솔에 등록된 커스텀 로그인을 이용하여 회원가입을 진행
        // 500 : 회원가입 실해 
        // 403 : 세션 차단
        // 409 : 중복 회원가입 id
        Debug.Log("-------------CustomSignUp-------------");
        // id2 is passed as both the id and the password, with an empty third argument. Only the
        // result object and its status code (see the codes above) are logged, and nothing acts on
        // them.
        var bro = Backend.BMember.CustomSignUp(id2, id2,string.Empty);

        Debug.Log(bro);

        Debug.Log(bro.GetStatusCode());
    }

    public void CustomLogin()
    {
        Debug.Log("-------------CustomLogin-------------");
        // Logs in with id3 as both id and password, then performs the same login a second time so
        // that the second response's status code can be logged.
        var bro = Backend.BMember.CustomLogin(id3, id3,string.Empty);

        Debug.Log(bro);//테스트 성공여부

        var bro2 = Backend.BMember.CustomLogin(id3, id3,string.Empty);
        
        Debug.Log(bro2.GetStatusCode()); // 202: 닉네임이 존재함.(로그인 성공), 200: 닉네임이 존재하지 않음.(로그인 성공) , 500: 서버 오류, 404: 로그인 실패
    }

    public void Dsdassad()
    {
        Debug.Log("ddd");
    }

    public void ACreateNickname()
    {
        Debug.Log("-------------ACreateNickname-------------");

        // This is the callback overload, so the callback argument is logged when the server
        // responds, not when this method returns.
        Backend.BMember.CreateNickname("dddd", (isComplete) => { Debug.Log(isComplete.ToString()); });

    }

    public void GetUserInfo()
    {
        Debug.Log(
            Backend.BMember.GetUserInfo()
            );
    }

    public void ARefreshTheBackendToken()
    {
        Debug.Log("-------------ARefreshTheBackendToken-------------");

        // The token refresh also completes through its callback, which only logs the result.
        Backend.BMember.RefreshTheBackendToken((isComplete) => { Debug.Log(isComplete.ToString()); });

    }

    
    public void GetUserNickname()
    {
        Debug.Log("-------------GetUserInfo-------------");
        // The nickname is read by going from the returned JSON to "row" and then "nickname". A
        // failed request skips the whole branch and logs only the raw result object.
        BackendReturnObject BRO = Backend.BMember.GetUserInfo();
        Debug.Log(BRO);

        if (BRO.IsSuccess())
        {
            // BRO에서 리턴 값을 가져온다 - 여기선 "row"만 가져다 사용하고 싶다
            JsonData row = BRO.GetReturnValuetoJSON()["row"];
            // row 안에서 nickname을 찾아서 nickname에 지정해준다
            JsonData nickname = row["nickname"];
            // 닉네임이 있다면
            if (nickname != null)
            {
                string MyNickname = nickname.ToString();
                Debug.Log("NickName is NOT null which is " + MyNickname);
            }
            // 닉네임이 없다면
            else
            {
                Debug.Log("NickName is null");
            }
        }
    }

    // 게임 정보 삽입
    public void GameInfoInsert()
    {
        // All five potion counters start at 0, and the dictionary is stored as the single nested
        // column "potion" of the item row.
        Dictionary<string, int> potion = new Dictionary<string, int>();
        potion.Add("blue_potion", 0);
        potion.Add("red_potion", 0);
        potion.Add("orange_potion", 0);
        potion.Add("purple_potion", 0);
        potion.Add("rainbow_potion", 0);

        // Of the 16 character entries, only King's_knight starts at 1; the other 15 start at 0.
        Dictionary<string, int> character = new Dictionary<string, int>();
        character.Add("Black_knight", 0);
        character.Add("White_knight", 0);
        character.Add("King's_knight", 1);
        character.Add("King's_women_knight", 0);
        character.Add("King's_Sentry", 0);
        character.Add("Skeleton_king", 0);
        character.Add("Skeleton_knight", 0);
        character.Add("Skeleton_Sentry", 0);
        character.Add("Grand", 0);
        character.Add("Skeleton", 0);
        character.Add("Merry", 0);
        character.Add("Duver", 0);
        character.Add("Durabel", 0);
        character.Add("King", 0);
        character.Add("Queen", 0);
        character.Add("Princess", 0);

        Param param = new Param();
        param.Add("map", 0);
        param.Add("gem", 0);
        param.Add("coin", 0);
        param.Add("hp", 100);
        param.Add("potion", potion);
        param.Add("character", character);
        // Insert is synchronous and its result is discarded, so a failed insert here does not stop
        // the two inserts that follow.
        Backend.GameInfo.Insert("item", param);// 테이블 이름, 넣을 정보

        // The level keys mirror the character keys with a _Level suffix, and again only
        // King's_knight_Level starts at 1.
        var character_Level = new Dictionary<string, int>();
        character_Level.Add("Black_knight_Level", 0);
        character_Level.Add("White_knight_Level", 0);
        character_Level.Add("King's_knight_Level", 1);
        character_Level.Add("King's_women_knight_Level", 0);
        character_Level.Add("King's_Sentry_Level", 0);
        character_Level.Add("Skeleton_king_Level", 0);
        character_Level.Add("Skeleton_knight_Level", 0);
        character_Level.Add("Skeleton_Sentry_Level", 0);
        character_Level.Add("Grand_Level", 0);
        character_Level.Add("Skeleton_Level", 0);
        character_Level.Add("Merry_Level", 0);
        character_Level.Add("Duver_Level", 0);
        character_Level.Add("Durabel_Level", 0);
        character_Level.Add("King_Level", 0);
        character_Level.Add("Queen_Level", 0);
        character_Level.Add("Princess_Level", 0);

        Param param2 = new Param();
        param2.Add("character_Level", character_Level);
        Backend.GameInfo.Insert("character", param2);// 테이블 이름, 넣을 정보

        Param param3 = new Param();
        param3.Add("current_character", 0);
        // The Public_Info row starts with current_character set to 0.
        Backend.GameInfo.Insert("Public_Info", param3);// 테이블 이름, 넣을 정보
    }

    public void GameInfoInsert2()
    {
        Param param = new Param();
        param.Add("Random_Nomal", 0);
        param.Add("Random_Hidden", 0);
        // Creates a Statistic row with both of its counters at 0.
        Backend.GameInfo.Insert("Statistic", param);// 테이블 이름, 넣을 정보

    }

    public void GameInfoInsert_Public()
    {
    }

    // 게임 정보 수정

    public void GameInfoUpdate()
    {
        Debug.Log("-----------------GameInfoUpdate-----------------");

        var param = new Param();
        // Sends map = 99 and a mapss = 999 column to the item row identified by the fixed inDate
        // below, and logs the result.
        param.Add("map", 99);
        param.Add("mapss", 999);

        Debug.Log(Backend.GameInfo.Update(
            "item",
            "2018-12-02T14:31:48.061Z", // 수정할 값의 inDate
            param
        ));
    }

    // 게임 정보 삭제

    public void GameInfoDelete()
    {
        Debug.Log("-----------------GameInfoDelete-----------------");
        // The caller's own item rows are fetched first because Delete needs a row's inDate.
        var bro = Backend.GameInfo.GetPrivateContents("item");

        // The inDate is taken from the first row, where it sits inside a typed wrapper with the
        // string under "S". When there are no rows, there is no element 0 to read, so Delete is
        // never reached.
        var inDate = bro.GetReturnValuetoJSON()["rows"][0]["inDate"]["S"].ToString();

        Debug.Log(
            Backend.GameInfo.Delete(
                "item",
                inDate
            )
        );
    }

    public void GameInfoDelete2222()
    {
        // Builds the same 16 level entries as GameInfoInsert, inserts them under character_Level
        // into the "public_Info" table, and logs the result.
        var character = new Dictionary<string, int>();
        character.Add("Black_knight_Level", 0);
        character.Add("White_knight_Level", 0);
        character.Add("King's_knight_Level", 1);
        character.Add("King's_women_knight_Level", 0);
        character.Add("King's_Sentry_Level", 0);
        character.Add("Skeleton_king_Level", 0);
        character.Add("Skeleton_knight_Level", 0);
        character.Add("Skeleton_Sentry_Level", 0);
        character.Add("Grand_Level", 0);
        character.Add("Skeleton_Level", 0);
        character.Add("Merry_Level", 0);
        character.Add("Duver_Level", 0);
        character.Add("Durabel_Level", 0);
        character.Add("King_Level", 0);
        character.Add("Queen_Level", 0);
        character.Add("Princess_Level", 0);

        Param param = new Param();
        param.Add("character_Level", character);
        var bro = Backend.GameInfo.Insert("public_Info", param);// 테이블 이름, 넣을 정보
        Debug.Log(bro);
    }

    public void CheckKeY()
    {
        // Logs one line per item row, saying whether that row has a "map" key. Nothing is logged
        // when the request fails or returns no JSON.
        var BRO = Backend.GameInfo.GetPrivateContents("item");

        if (BRO.IsSuccess())
        {
            var jsonData = BRO.GetReturnValuetoJSON();
            if (jsonData != null)
            {
                var rows = jsonData["rows"];

                // When rows.Count is 0, the loop body never runs and nothing is printed.
                for (var i = 0; i < rows.Count; i++)
                {
                    var temp = rows[i];

                    if (temp.Keys.Contains("map"))
                    {
                        Debug.Log("있씁돠");
                    }
                    else
                    {
                        Debug.Log("없습돠");
                    }
                }
            }
        }
    }

    public void Logout()
    {
        // Only ends the SDK session. Unlike Setting.Logout, no scene change follows.
        Backend.BMember.Logout();

    }

    public void GetPrivateTable()
    {
        // The first fetch is only logged. A second fetch supplies the row whose inDate is then
        // used for the direct lookups.
        Debug.Log(
            Backend.GameInfo.GetPrivateContents("item")
            );//테이블이 있는지 없는지 찾는 명령어

        var bro = Backend.GameInfo.GetPrivateContents("item");

        var row = bro.GetReturnValuetoJSON()["rows"][0];

        var inDate = row["inDate"]["S"].ToString();

        Debug.Log(
            Backend.GameInfo.GetContentsByIndate("item", inDate)
            );

        // GetContentsByIndate returns its data under "row" rather than "rows", and numbers come
        // wrapped under "N", so this logs the stored map value. Each of the three lookups here is
        // a separate request.
        Debug.Log(
            Backend.GameInfo.GetContentsByIndate("item", inDate).GetReturnValuetoJSON()["row"][0]["map"]["N"]    //캐릭터의 어떤 데이터를 가져올 것인가 
            );

        // The potion column is indexed at 0 before reading blue_potion, and the number is again
        // read from under "N".
        Debug.Log(
            Backend.GameInfo.GetContentsByIndate("item", inDate).GetReturnValuetoJSON()["row"][0]["potion"][0]["blue_potion"]["N"]    //캐릭터의 어떤 데이터를 가져올 것인가 

            );
    }
}

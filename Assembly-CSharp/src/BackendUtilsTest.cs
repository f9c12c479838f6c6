using UnityEngine;
using BackEnd;
using static BackEnd.Util.FinishChecker;
using LitJson;
using System;

public class BackendUtilsTest : MonoBehaviour
{
    private void Start()
    {
        Backend.Initialize(backendCallback);
    }

    private void backendCallback()
    {
        // 서버 초기화 성공!!
        if (Backend.IsInitialized)
        {
            // This logs the result of logging out right after init, so each test starts from a
            // signed-out state.
            Debug.Log(Backend.BMember.Logout());

            // The hash is logged only when it is non-empty.
            if (!Backend.Utils.GetGoogleHash().Equals(string.Empty))
            {
                Debug.Log(Backend.Utils.GetGoogleHash());
            }
        }
        // 실패!!
        else
        {
            Debug.LogError("Failed to initialize the backend");
        }
    }

    /// <summary>
    /// Backend.Utils.GetServerTime 입니다.
    /// 서버의 시스템 시간을 받습니다.
    /// </summary>
    public void GetServerTime()
    {
        // The synchronous call blocks until the server answers. The A-prefixed variants return at
        // once and log from a callback.
        Debug.Log(Backend.Utils.GetServerTime());
    }

    #region Async
    /// <summary>
    /// Backend.Utils.GetServerTime Async 입니다.
    /// 서버의 시스템 시간을 받습니다.
    /// </summary>
    public void AGetServerTime()
    {
        Backend.Utils.GetServerTime(callback => 
        {
            Debug.Log(callback);
        });
    }
    #endregion

    /// <summary>
    /// Backend.Utils.GetServerStatus 입니다.
    /// 서버 상태를 요청합니다.
    /// 서버 점검 여부로 사용할 수 있습니다.
    /// </summary>
    public void GetServerStatus()
    {
        BackendReturnObject serverStatusBRO = Backend.Utils.GetServerStatus();

        DoServerStatus(serverStatusBRO);
    }

    #region Async
    /// <summary>
    /// Backend.Utils.GetServerStatus Async 입니다.
    /// 서버 점검 여부로 사용할 수 있습니다.
    /// </summary>
    public void AGetServerStatus()
    {
        Backend.Utils.GetServerStatus(DoServerStatus);
    }

    private void DoServerStatus(BackendReturnObject serverStatusBRO)
    {
        Debug.Log(serverStatusBRO);

        if (serverStatusBRO.IsSuccess())
        {
            // 0 is online, 1 is offline and 2 is maintenance. Other values log nothing. LitJson's
            // int cast throws if the field is not an integer.
            switch ((int)serverStatusBRO.GetReturnValuetoJSON()["serverStatus"])
            {
                case 0:
                    Debug.Log($"온라인");
                    break;
                case 1:
                    Debug.Log($"오프라인");
                    break;
                case 2:
                    Debug.Log($"점검");
                    break;
            }
        }
    }
    #endregion

    /// <summary>
    /// Backend.Utils.GetLatestVersion 입니다.
    /// 최신 버전 여부를 받아 옵니다.
    /// </summary>
    public void GetLatestVersion()
    {
        BackendReturnObject serverStatusBRO = Backend.Utils.GetLatestVersion();
        DoLatestVersion(serverStatusBRO);
    }


    #region Async
    /// <summary>
    /// Backend.Utils.GetLatestVersion 입니다.
    /// 최신 버전 여부를 받아 옵니다.
    /// </summary>
    public void AGetLatestVersion()
    {
        Backend.Utils.GetLatestVersion(DoLatestVersion);
    }

    private void DoLatestVersion(BackendReturnObject bro)
    {
        Debug.Log(bro);

        if( bro.IsSuccess() )
        {
            // The version is read before the type check, so it is available for both messages.
            string version = bro.GetReturnValuetoJSON()["version"].ToString();

            // 1 is an optional update and 2 is a forced update. Any other type logs nothing beyond
            // the raw response above.
            switch ((int)bro.GetReturnValuetoJSON()["type"])
            {
                case 1:
                    Debug.Log(version + "선택 업데이트");
                    break;
                case 2:
                    Debug.Log(version + "강제 업데이트");
                    break;
            }
        }
    }
    #endregion
}

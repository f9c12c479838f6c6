/*
 * Keeps one static GameManager that loads two CSV tables on Awake and picks the language code used
 * as the column key into them. Start initializes the backend SDK. Public methods switch scenes,
 * some directly and some through a coroutine that first shows a loading image and a random tip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using BackEnd;
using BackEnd.Game;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public GameObject loadingImage;

    /// <summary>
    /// Assigned in Awake, so it points at whichever instance woke last, and other code reaches the
    /// tables through it.
    /// </summary>
    public static GameManager gameManager; //게임매니저 오브젝트

    public List<Dictionary<string, object>> data; //엑셀 파일

    /// <summary>
    /// RandomTip reads it as menu[row][nation], so its column keys must include every code nation
    /// can hold.
    /// </summary>
    public List<Dictionary<string, object>> menu; //엑셀 관련 정보

    /// <summary>
    /// Besides naming the language, this value is the column key for menu lookups.
    /// </summary>
    public ObscuredString nation; //가지고 있는 나라

    public Text tip; //로딩 팁해주는 말 나오는거

    public static ObscuredBool stage_check; //아틀마떼두켜졌나 안켜졌나 체크용

    private void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; //화면 무조건 켜져있기
        gameManager = this; //이 스크립트 불러오기
        data = CSVReader.Read("translation"); //엑셀 파일 다 불러오기
        menu = CSVReader.Read("menu"); //엑셀파일 다 불러오기

        //나라 정보 불러오기. 저장된 게 없으면 기기 언어에 따라 한국어, 일본어, 중국어, 아니면 영어로 해주기
        if (!PlayerPrefs.HasKey("nation"))
        {
            Debug.Log(Application.systemLanguage);
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                nation = "ko";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                nation = "jp";
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseSimplified||Application.systemLanguage == SystemLanguage.ChineseTraditional|| Application.systemLanguage == SystemLanguage.Chinese)
            {
                // All three Chinese system languages, simplified included, share this one code.
                nation = "zh_TW";
            }
            else
            {
                nation = "en";
            }
        }
        else
        {
            // A saved choice wins over the device language; Awake only reads this key and never
            // writes it.
            nation = PlayerPrefs.GetString("nation");
        }
    }

    private void Start()
    {
        // If the SDK is already initialized, the callback runs directly instead of initializing a
        // second time.
        if (!Backend.IsInitialized)
            Backend.Initialize(backendCallback);
        else
            backendCallback();
    }

    private void backendCallback()
    {
        if (Backend.IsInitialized)
        {
        }
    }

    /// <summary>
    /// Requests the server time, takes the returned result object and only logs it; status "408" is
    /// treated as a lost connection.
    /// </summary>
    public void WhatTime()
    {
        BackendReturnObject bro = Backend.Utils.GetServerTime();
        Debug.Log(bro);
        Debug.Log(bro.GetStatusCode());
        if (bro.GetStatusCode() == "408")
        {
            Debug.Log("인터넷 연결부탁");
        }
    }

    /// <summary>
    /// Fills and shows the tip and the loading image, then starts an asynchronous load of the scene
    /// at build index stage without waiting for it to finish.
    /// </summary>
    IEnumerator SceneLoad(int stage)
    {
        RandomTip();

        if (tip != null)
        {
            tip.gameObject.SetActive(true);
        }

        if (loadingImage != null)
        {
            loadingImage.SetActive(true);
        }

        SceneManager.LoadSceneAsync(stage);

        yield return null;  
    }

    public void MoveMainScene()
    {
        SceneManager.LoadScene("Main1");
    }

    public void MoveLoadingMainScene()
    {
        StartCoroutine(SceneLoad(2));
    }

    public void MoveIntroScene()
    {
        SceneManager.LoadScene("Intro(Game)");
    }

    void RandomTip() //로딩 팁 정해주기
    {
        if (tip != null)
        {
            // With int bounds Random.Range excludes the maximum, so the value is 0 to 6. A 0
            // matches no case and keeps the tip's current text.
            int tipRandom = Random.Range(0, 7);
            switch (tipRandom)
            {
                case 1:
                    tip.text = gameManager.menu[196][gameManager.nation].ToString();
                    break;
                case 2:
                    tip.text = gameManager.menu[216][gameManager.nation].ToString();
                    break;
                case 3:
                    tip.text = tip.text = gameManager.menu[197][gameManager.nation].ToString();
                    break;
                case 4:
                    tip.text = gameManager.menu[198][gameManager.nation].ToString();
                    break;
                case 5:
                    tip.text = gameManager.menu[200][gameManager.nation].ToString();
                    break;
                case 6:
                    tip.text = gameManager.menu[199][gameManager.nation].ToString();
                    break;
            }
        }

    }


    public void MoveStage1Scene()
    {
        StartCoroutine(SceneLoad(5));
    }

    public void MoveScene1_2()
    {
        SceneManager.LoadScene("Scene1_2");
    }

    public void MoveScene1()
    {
         SceneManager.LoadScene("Scene1");
    }
 }

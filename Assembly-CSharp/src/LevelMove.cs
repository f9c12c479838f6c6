/*
 * Drives the screen before play. It reads the player's highest floor from
 * main_Server_Chr_Select.publicTable_Json, lets the user pick a floor with arrow buttons or open a
 * stage panel, and then starts the run. MoveLevel switches between the main view and the stage
 * panel through the FadeIn and FadeIn2 coroutines, and start and back allow only one transition at
 * a time. StartTop checks a floor limit, a quest condition and the hearts, then hides the menu,
 * walks the character forward and fades to black before calling gameManager.MoveStage1Scene. The
 * chosen floor and whether a stage was picked leave through the static first_floor and
 * challenge_check.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


public class LevelMove : MonoBehaviour
{

    // 전역변수
    [HideInInspector]
    public ObscuredBool start;
    /// <summary>
    /// Set true at the end of FadeIn and false by MoveLevel's return branch. It lets MoveLevel go
    /// back only after the panel has finished opening.
    /// </summary>
    [HideInInspector]
    public ObscuredBool back;
    /// <summary>
    /// True while the stage panel is the current view. LevelMoveCheck2 and LeveMoveCheck read it to
    /// decide what to show.
    /// </summary>
    [HideInInspector]
    public ObscuredBool levelMoveCheck;
    
    // 이미지
    [HideInInspector]
    public Image whiteImage;
    [HideInInspector]
    public Image topImage;
    [HideInInspector]
    public Image buttonImage;

    //오디오
    [HideInInspector]
    public AudioSource moveSound;
    //2층이상갔을시에 체크
    [HideInInspector]
    public GameObject falseImage;
    [HideInInspector]
    public GameObject falseImage2;
    [HideInInspector]
    public GameObject falseImage3;
    [HideInInspector]
    public GameObject falseImage4;
    public GameObject falseImage5;
    [HideInInspector]
    public GameObject falseImage6;
    public GameObject falseImage7;
    public GameObject falseImage8;
    
    [HideInInspector]
    public Text text;
    [HideInInspector]
    public GameObject levelImage;
    [HideInInspector]
    public ChageLevelImage chageLevelImage;

    [HideInInspector]
    public Setting setting;
    [HideInInspector]
    public Animator animator;

    [HideInInspector]
    public GameObject settingButton;
    [HideInInspector]
    public GameObject startButton;
    [HideInInspector]
    public Image fadeImage;
    [HideInInspector]
    public Image fadeImage2;

    [HideInInspector]
    public GameManager gameManager;

    [HideInInspector]
    public GameObject moveTop;
    [HideInInspector]
    public GameObject moveMain;
    [HideInInspector]
    public GameObject Map_Coin_Gem;
    [HideInInspector]
    public ObscuredBool moveCheck;
   

    [HideInInspector]
    public MainServer_Chr mainServer_Chr;

    [HideInInspector]
    public MainServer mainServer;

    public Text nickname;
    [HideInInspector]
    public Camera cam;

    [HideInInspector]
    public Image startFade;
    [HideInInspector]
    public Achivement achivement;

    [HideInInspector]
    public GameObject exit_Popup;
    [HideInInspector]
    public Main_Server_Chr_Select main_Server_Chr_Select;

    /// <summary>
    /// Starting floor for the run. It is static, so any code can read LevelMove.first_floor without
    /// an instance, and it holds the last value written here.
    /// </summary>
    public static ObscuredInt first_floor;
    /// <summary>
    /// True when a stage button picked the start floor, and false when the arrow-selected floor is
    /// used. Start resets it because a static value would otherwise persist from an earlier
    /// instance.
    /// </summary>
    public static ObscuredBool challenge_check;

    /// <summary>
    /// Floor chosen with the arrows. Stroy_Up and Stroy_Down keep it between 1 and first_floor.
    /// </summary>
    ObscuredInt save_floor;
    public Text story_text;
    public GameObject return_button;

    // 테스트중
    public GameObject button_Folder;//버튼오브젝트
    public GameObject setting_canvas;//세팅버튼
    public GameObject startfade;//페이드
    /// <summary>
    /// Suffix appended after the floor number in story_text. Start assigns it before any text is
    /// built.
    /// </summary>
    public ObscuredString end_floor;

    /// <summary>
    /// Moves the camera to a fixed pose. MoveRetrun sets the other pose, so these two calls switch
    /// between two views.
    /// </summary>
    public void MoveAchievement()
    {
        cam.transform.localPosition = new Vector3(-0.641f, -0.235f, -1.429f);
        cam.transform.rotation = Quaternion.Euler(0.573f, -31.234f, 0);
    }
    public void MoveRetrun()
    {
        cam.transform.localPosition = new Vector3(0, -0.284f, -2.851f);
        cam.transform.rotation = Quaternion.Euler(1.253f, 0, 0);
    }
    
    /// <summary>
    /// Opens a store page through Application.OpenURL.
    /// </summary>
    public void Review()
    {
        Application.OpenURL("market://details?id=com.example.towergame");
    }

    /// <summary>
    /// Opens a store page and also records the click through mainServer.OnePunch_log.
    /// </summary>
    public void OnePunch()
    {
        Application.OpenURL("market://details?id=com.example.partnergame");
        mainServer.OnePunch_log();
    }


    /// <summary>
    /// Runs the checks in order, and only the first one that fails shows its warning. If every
    /// check passes, it starts the walk and fade coroutines that end in the scene change. The
    /// hidden buttons stop a second start during the fade.
    /// </summary>
    public void StartTop()
    {
        //도전모드가 아닐시 원트위 진행을 60 이상 안 했을시 도전모드로 진행되지 않게 제약하기.
        if (challenge_check == false && save_floor > 60)
        {
            // The warning text comes from GameManager.gameManager.menu, indexed by entry and then
            // by the current nation string.
            main_Server_Chr_Select.mainServer.warningPopUp.SetActive(true);
             main_Server_Chr_Select.mainServer.waringText.text = GameManager.gameManager.menu[214][(string)GameManager.gameManager.nation].ToString();
             main_Server_Chr_Select.mainServer.mainSound.ButtonSound();

        }

        else if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 1&&achivement.quest_Achievements["rows"][0]["Quest_State"]["N"].ToString()=="0" && main_Server_Chr_Select.quest_check == false)
        {
            // Reached when the stored floor is above 1, the first quest row's Quest_State is "0"
            // and quest_check is false. int.Parse throws if the stored value is not an integer.
            main_Server_Chr_Select.mainServer.warningPopUp.SetActive(true);
            main_Server_Chr_Select.mainServer.waringText.text = GameManager.gameManager.menu[5][(string)GameManager.gameManager.nation].ToString();
            main_Server_Chr_Select.mainServer.mainSound.ButtonSound();
        }

        else 
        {
        
            // Sums the regular and special hearts from the first row of item_Json. For example, 0
            // and 2 give 2, so the run may start.
            ObscuredInt totalHeart = int.Parse(mainServer.item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(mainServer.item_Json["rows"][0]["s_heart"]["N"].ToString());

            // A heart_amount label reading "Full" also lets the run start, even when the stored
            // counts add up to 0.
            if (totalHeart>0||mainServer.heart_amount.text=="Full")
            {
                nickname.gameObject.SetActive(false);
            animator.applyRootMotion = false;
                // SetStage methods have already set first_floor before this call. FadeIn2 only
                // returns the view from the stage panel to the main layout while the run starts.
                if (challenge_check == true)
                {
                    StartCoroutine(FadeIn2());
                }
                else
                {
                    // Without a stage pick, the run starts at the floor chosen with the arrows.
                    first_floor = save_floor;
                }
            settingButton.SetActive(false);
            startButton.SetActive(false);
            animator.SetFloat("Speed", 1);
            // Turns the character around before MoveTop drives it with local-space translations.
            animator.transform.Rotate(0, 180f, 0);
            StartCoroutine(MoveTop());
            StartCoroutine(FadeOut());
            button_Folder.SetActive(false);
            setting_canvas.SetActive(false);
            startfade.SetActive(false);
        }
            else
            {
                // Failure branch: it plays the button sound and shows a fixed warning text.
                mainServer.mainSound.ButtonSound();
                mainServer.warningPopUp.SetActive(true);
                mainServer.waringText.text = "<b><color=#C81E00>생명력</color>이 부족합니다</b>.";
            }
        }
    }

    // 화살표 클릭시 층 ++
    public void Stroy_Up()
    {
        // Stops at first_floor. For example, with first_floor 15 and save_floor 15 nothing
        // changes, and after one Stroy_Down the display reads 14 followed by end_floor.
        if(save_floor< first_floor)
        {
        save_floor++;
        story_text.text = (save_floor.ToString()) + (string)end_floor;
        }
    }

    public void Stroy_Down()
    {
        // The lower bound is 1, so repeated taps stop at floor 1.
        if (save_floor > 1)
        {
        save_floor--;
        story_text.text = (save_floor.ToString()) + (string)end_floor;
        }
    }


    /// <summary>
    /// Starts the looping position reset and the opening fade. It then applies the saved volume,
    /// defaulting to 1 when none is stored. It reads the stored floor into both first_floor and
    /// save_floor so the arrows start at the highest floor.
    /// </summary>
    void Start()
    {
        end_floor = "<color=#ffffff>/60</color>";
        StartCoroutine(Repeat());
        StartCoroutine(StardFadeCo());

        //볼륨조절
         float volume = PlayerPrefs.GetFloat("Volume", 1f);
        AudioListener.volume = volume;

        volume = setting.materVolumeSlider.value;

        // int.Parse throws if the first row's floor value is not an integer, and the rest of Start
        // would then not run.
        first_floor = int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString());
        save_floor = first_floor;
        story_text.text = (first_floor.ToString())+ (string)end_floor;

        challenge_check = false;
    }

    /// <summary>
    /// Only on Android, the Escape key opens the exit popup. GetKey is true on every frame the key
    /// is held, so the sound and the activation repeat on each of those frames.
    /// </summary>
    void Update()
    {
        //종료버튼
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                mainServer.mainSound.ButtonSound();
                exit_Popup.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Application.Quit has no effect in the Unity editor.
    /// </summary>
    public void Exit_Game()
    {
        Application.Quit();
    }

    /// <summary>
    /// Loops for the component's lifetime. Every 10 seconds it puts the character back at local
    /// height -0.884 and keeps its x and z.
    /// </summary>
    IEnumerator Repeat()
    {

        for (; ; )
        {
            animator.transform.localPosition = new Vector3(animator.transform.localPosition.x, -0.884f, animator.transform.localPosition.z);
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(10);
        }
    }


    /// <summary>
    /// Lowers the overlay's alpha by 0.65 per second and then hides it. From a full alpha of 1 this
    /// takes about 1.54 seconds.
    /// </summary>
    IEnumerator StardFadeCo()
    {
        startFade.gameObject.SetActive(true);
        Color startColor = startFade.color;
        while (startColor.a > 0f)
        {
            startColor.a -= 0.65f * Time.deltaTime;
            startFade.color = startColor;
            yield return null;
        }
        startFade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the character 1 unit per second forward and 0.13 down in its own space, one step per
    /// frame, until its world z reaches 2.
    /// </summary>
    IEnumerator MoveTop()//처음시작
    {
        moveCheck = true;
        while (animator.transform.position.z < 2f)
        {
            animator.transform.Translate(new Vector3(0, -0.13f * Time.deltaTime, 1 * Time.deltaTime));
            yield return null;
        }
    }

    /// <summary>
    /// Fades the overlay in and the sound out while the camera creeps forward, then changes scene.
    /// The order matters, because gameManager.MoveStage1Scene is called only after the alpha
    /// reaches 1.
    /// </summary>
    IEnumerator FadeOut()//처음시작
    {
        falseImage6.SetActive(false);
        fadeImage2.gameObject.SetActive(false);
        fadeImage.gameObject.SetActive(true);
        Color startColor = fadeImage.color;
        // Alpha rises 0.5 per second, so from 0 the fade lasts about 2 seconds.
        while (startColor.a <1)
        {
            startColor.a += 0.5f * Time.deltaTime;
            fadeImage.color = startColor;
            // Each frame scales the volume by (1 - 3·deltaTime). At 60 fps that is about 0.95 per
            // frame, so the sound fades toward 0 without ever going negative.
            AudioListener.volume -= 3f * AudioListener.volume * Time.deltaTime;
            cam.transform.Translate(0, 0, 0.3f * Time.deltaTime);
            
            yield return null;

        }
        gameManager.MoveStage1Scene();
    }



    /// <summary>
    /// Opens the stage panel. It darkens the button, then lowers whiteImage and then topImage by
    /// five alpha steps of 0.12 each (0.6 in total), 0.02 seconds apart. After a 0.15 second pause
    /// it shows levelImage.
    /// </summary>
    IEnumerator FadeIn()//이제 층선택
    {
        levelMoveCheck = true;
        //스태틱이미지
        moveTop.SetActive(true);

        //텍스트바꾸기
        text.text = GameManager.gameManager.menu[37][(string)GameManager.gameManager.nation].ToString();
        chageLevelImage.StartButton.sprite = chageLevelImage.StartSecondImage;//버튼이미지

        //버튼색상조절
        Color buttonColor = buttonImage.color;
        // Each channel of the local copy drops by 0.2, and adding 0.2 back later restores the
        // button's earlier color.
        buttonColor.r -= 0.2f; buttonColor.g -= 0.2f; buttonColor.b -= 0.2f;
        buttonImage.color = buttonColor;

        //배경 색상변환
        Color startColor = whiteImage.color;
        for (int i = 0; i < 5; i++)
        {
            startColor.a -= 0.12f;
            whiteImage.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }

        Color twoColor = topImage.color;
        for (int i = 0; i < 5; i++)
        {
            twoColor.a -= 0.12f;
            topImage.color = twoColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        // At least 0.35 seconds pass from the first alpha step to the point where the panel
        // appears.
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.15f);
        //불러오기

        levelImage.SetActive(true);
        buttonColor.r += 0.2f; buttonColor.g += 0.2f; buttonColor.b += 0.2f;
        buttonImage.color = buttonColor;
        // Setting back only now means MoveLevel ignores return taps until this animation has
        // finished.
        back = true;
        moveTop.SetActive(false);
    }


    /// <summary>
    /// Reverses FadeIn. It shows the main text and sprite, hides levelImage, and raises topImage
    /// and then whiteImage by 0.6 alpha each in 0.12 steps.
    /// </summary>
    IEnumerator FadeIn2()//다시 메인으로
    {
        levelMoveCheck = false;
        //스태틱이미지
        moveMain.SetActive(true);

        chageLevelImage.StartButton.sprite = chageLevelImage.StartFirstImage;//버튼이미지
        levelImage.SetActive(false);
        text.text = GameManager.gameManager.menu[36][(string)GameManager.gameManager.nation].ToString();

        Color twoColor = topImage.color;
        //버튼색상조절
        Color buttonColor = buttonImage.color;
        buttonColor.r -= 0.2f; buttonColor.g -= 0.2f; buttonColor.b -= 0.2f;
        buttonImage.color = buttonColor;

        //배경 색상변환
        for (int i = 0; i < 5; i++)
        {
            // Raises topImage first, the reverse of FadeIn's order, so the two layers come back in
            // mirrored sequence.
            twoColor.a += 0.12f;
            topImage.color = twoColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }

        Color startColor = whiteImage.color;
        for (int i = 0; i < 5; i++)
        {
            startColor.a += 0.12f;
            whiteImage.color = startColor;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.02f);
        }
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.15f);

        buttonColor.r += 0.2f; buttonColor.g += 0.2f; buttonColor.b += 0.2f;
        buttonImage.color = buttonColor;
        // Clearing start only at the end means MoveLevel ignores taps during this animation,
        // because start stays true and back is already false.
        start = false;
        moveMain.SetActive(false);
    }

    /// <summary>
    /// A toggle between the main view and the stage panel. When start is true and back is false, a
    /// transition is running and the tap does nothing.
    /// </summary>
    public void MoveLevel()
    {

        // The stage panel opens only when the stored floor is at least 11. Otherwise a fixed
        // warning appears.
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) >=11)
        {
            
            if (start == false)
            {
                StartCoroutine(FadeIn());
                // The move sound plays only when setting.SfxSetting() returns 0.
                if (setting.SfxSetting() == 0)
                {
                    moveSound.Play();
                }
                //2층이상갔을시에 체크
                falseImage.SetActive(false);
                falseImage2.SetActive(false);
                falseImage3.SetActive(false);
                falseImage4.SetActive(false);
                falseImage5.SetActive(false);
                falseImage7.SetActive(false);
                falseImage8.SetActive(false);
                // falseImage6 is not hidden here, but FadeOut hides it when a run starts.
                start = true;

            }
            else if(back==true)
            {
                // Going back drops any stage choice. challenge_check becomes false, and
                // first_floor returns to the stored floor so the arrows use the full range again.
                StartCoroutine(FadeIn2());
                if (setting.SfxSetting() == 0)
                {
                    moveSound.Play();
                }
                //2층이상갔을시에 체크
                falseImage.SetActive(true);
                falseImage2.SetActive(true);
                falseImage3.SetActive(true);
                falseImage4.SetActive(true);
                return_button.SetActive(false);
                challenge_check = false;
                first_floor = int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString());
                falseImage5.SetActive(true);
                falseImage7.SetActive(true);
                falseImage8.SetActive(true);
                back = false;
            }
        }
        
        else
        {
            // This warning text is fixed rather than taken from the menu table.
            mainServer.mainSound.ButtonSound();
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = "10<b>층까지 깨셔야 도전이 가능합니다</b>!";
            return_button.SetActive(false);
        }
    }
    /// <summary>
    /// Shows Map_Coin_Gem only while the main view is current.
    /// </summary>
    public void LevelMoveCheck2()
    {
        if(levelMoveCheck==false)
        {
            Map_Coin_Gem.SetActive(true);
        }
    }

    /// <summary>
    /// Each SetStage method follows the same rule. Stage N needs a stored floor above 10·N and
    /// starts at floor 10·(N−1)+1, so stage 1 needs more than 10 and starts at 1. If StartTop then
    /// shows a warning, challenge_check and first_floor keep the values set here.
    /// </summary>
    public void SetStage1()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) >10)
        {
            challenge_check = true;
            first_floor = 1;
            StartTop();
        }
    }

    /// <summary>
    /// Stage 2 needs more than 20 floors and starts at floor 11.
    /// </summary>
    public void SetStage2()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) >20)
        {
            challenge_check = true;
            first_floor = 11;
            StartTop();
        }
    }

    public void SetStage3()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 30)
        {
            challenge_check = true;
            first_floor = 21;
            StartTop();
        }
    }

    public void SetStage4()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) >40)
        {
            challenge_check = true;
            first_floor = 31;
            StartTop();
        }
    }
    public void SetStage5()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) >50)
        {
            challenge_check = true;
            first_floor = 41;
            StartTop();
        }
    }
    public void SetStage6()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 60)
        {
            challenge_check = true;
            first_floor = 51;
            StartTop();
        } 
    }
    public void SetStage7()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 70)
        {
            challenge_check = true;
            first_floor = 61;
            StartTop();
        }
    }
    public void SetStage8()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 80)
        {
            challenge_check = true;
            first_floor = 71;
            StartTop();
        }
    }
    public void SetStage9()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 90)
        {
            challenge_check = true;
            first_floor = 81;
            StartTop();
        }
    }
    public void SetStage10()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 100)
        {
            challenge_check = true;
            first_floor = 91;
            StartTop();
        }
    }
    /// <summary>
    /// Stages 11 and 12 follow the same rule, starting at floors 101 and 111.
    /// </summary>
    public void SetStage11()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 110)
        {
            challenge_check = true;
            first_floor = 101;
            StartTop();
        }

    }
    /// <summary>
    /// Unlike the other stages, this one shows a warning when locked. A floor of exactly 120 gets
    /// one menu entry, and any lower floor gets another.
    /// </summary>
    public void SetStage12()
    {
        if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) > 120)
        {
            challenge_check = true;
            first_floor = 111;
            StartTop();
        }
        else if (int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString()) == 120)
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = gameManager.menu[3][(string)gameManager.nation].ToString();
        }
        else
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = gameManager.menu[162][(string)gameManager.nation].ToString();
        }
    }

    /// <summary>
    /// Shows levelImage again only while the stage panel is the current view.
    /// </summary>
    public void LeveMoveCheck()
    {
        if (levelMoveCheck==true)
        {
            levelImage.SetActive(true);
        }
    }
}

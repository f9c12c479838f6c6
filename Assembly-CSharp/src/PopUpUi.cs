/*
 * Runs a revive popup. On enable, it scales the panel in, grants a floor bonus and counts number
 * down from 10, one step per second. Each frame, number is shown in slider and text. When the
 * count reaches zero, or on Skip, the image fades in and the main scene loads. Item_Again instead
 * checks the remaining hearts and fades into item.Again. Down_Stop freezes the count, and
 * TakedClick shortens it. Life and ad buttons are shown according to item_Json rows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement; // 유니티의 씬을 관리하는 함수가 관리되어있음.
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public class PopUpUi : MonoBehaviour
{
    ObscuredFloat zoom;
    public RectTransform rectTransform;
    ObscuredInt number = 10;
    public Slider slider;
    public Text text;
    public Image image;
    public GameManager gameManager;
    /// <summary>
    /// check records that the closing fade has started; check2, set by Down_Stop, stops the
    /// countdown.
    /// </summary>
    ObscuredBool check;
    ObscuredBool check2;
    public Text There_is_still_chance;
    public Text you_can_revive;

    public GameObject ad;
    public GameObject ad_2;
    public Item item;
    public GameObject inapp_life;
    public GameObject ad_life;
    public RectTransform free_revive_rect;
    public GameObject gem_revive_object;
    public void Down_Stop()
    {
        check2 = true;
        number = (0);
    }
    IEnumerator FadeIn()
    {
        item.Floor_Bonus();
        // zoom starts at 0 and grows by 2.8 per second, so the panel reaches 1.01 after about 0.36
        // seconds and then settles at 1.05.
        while (zoom < 1.01f)
        {
            zoom += 2.8f*Time.deltaTime;
            rectTransform.localScale = new Vector3(zoom, zoom, zoom);
            yield return null;
        }
        rectTransform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
    }

    IEnumerator CountDown()
    {
        // At most 13 passes. Each pass with number above zero waits one second, so 10 reaches 0
        // after ten passes, and the passes left over do nothing once check is set.
        for(int i = 0; i < 13; i++)
        {
            if(!check2)
            {
                if(number > 0)
                {
                    yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1f);
                    // Checked again after the wait, so a Down_Stop during that second cancels the
                    // tick.
                    if(!check2)
                    {
                        number--;
                    }
                    
                }

                if(number <= 0  && check == false && !check2)
                {
                    image.gameObject.SetActive(true);
                    StartCoroutine(FadeIn2(false));
                    check = true;
                }
            }
            
        }
    }

    public void Skip()
    {
        image.gameObject.SetActive(true);
        StartCoroutine(FadeIn2(false));
        check = true;
    }

    public void Item_Again()
    {
        item.Item_Update();
        // Goes ahead when heart plus s_heart in the first row is above zero, or when that row has
        // Unlimited_Life; otherwise it shows the warning and starts no fade.
        if(int.Parse(item.item_Json["rows"][0]["heart"]["N"].ToString()) + int.Parse(item.item_Json["rows"][0]["s_heart"]["N"].ToString()) > 0 || item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            image.gameObject.SetActive(true);
            StartCoroutine(FadeIn2(true));
            check = true;
        }
        else
        {
            item.gem_warnning.SetActive(true);
            item.warning_Text.text = "생명력이 부족하여 다시 시작할 수가 없습니다.";
        }
        
       
    }
    IEnumerator FadeIn2(bool check5)
    {
        item.Floor_Bonus_2();
        Color startColor = image.color;
        // Alpha rises by 0.5 per second; from alpha 0, the fade takes two seconds before it loads
        // the scene or retries.
        while ( startColor.a< 1f)
        {
            startColor.a = startColor.a + 0.5f * Time.deltaTime;
            image.color = startColor;
            yield return null;
        }

        if(!check5)
        {
            gameManager.MoveLoadingMainScene();
        }

        else
        {
           item.Again();
        }
    }
    void OnEnable()
    {
        // Below 3 hearts and outside challenge mode, the life purchase and ad buttons appear if
        // any row lacks Unlimited_Life.
        if((int)item.heart<3) // 하트보다 적게있으면
        {
            for (int a = 0; a < item.item_Json["rows"].Count; a++)
            {
                if(!item.item_Json["rows"][a].Keys.Contains("Unlimited_Life") && !LevelMove.challenge_check)
                {
                    inapp_life.SetActive(true);
                    ad_life.SetActive(true);
                }
            }            
        }
        StartCoroutine(FadeIn());
        StartCoroutine(CountDown());
        
        // In challenge mode, a Remove_Ad entry in any row swaps ad for ad_2, moves the free revive
        // button and hides the gem revive.
        if(LevelMove.challenge_check)
        {
            for (int a = 0; a < item.item_Json["rows"].Count; a++) //광고제거 구매 여부 체크
            {
                if(item.item_Json["rows"][a].Keys.Contains("Remove_Ad"))
                {
                    ad.SetActive(false);
                    ad_2.SetActive(true);
                    free_revive_rect.anchoredPosition = new Vector2(195, 17.25f);
                    gem_revive_object.SetActive(false);
                }
            }
        }
    }
    public void TakedClick()
    {
       // Never lowers number below 1, so the last tick, and with it the fade, is still left to
       // CountDown.
       if(number > 1)
        {
            number--;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        rectTransform.localScale = new Vector3(0, 0, 0);
        if(There_is_still_chance != null)
        {
            // Labels come from gameManager.menu entries 123 and 124 in the current nation's
            // language; for en, both texts use normal style.
            There_is_still_chance.text = gameManager.menu[123][gameManager.nation].ToString();
            if(gameManager.nation == "en")
            {
                you_can_revive.fontStyle = There_is_still_chance.fontStyle = FontStyle.Normal;
            }
        }
        
        
        if(you_can_revive != null)
        {
            you_can_revive.text = gameManager.menu[124][gameManager.nation].ToString();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // The slider and label show number every frame, so CountDown and TakedClick only change
        // the value.
        slider.value = number;
        text.text = number.ToString();
    }

    
}

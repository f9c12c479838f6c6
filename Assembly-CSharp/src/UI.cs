/*
 * Runs the in-level UI: pausing and resuming, sounds, the opening fade, the floor banner and the
 * death sequence. Every sound here plays only when its Setting value returns 0. Start fades the
 * black overlay out, then runs the banner coroutines. When HP runs out, Check_Zero_Hp runs once,
 * guarded by fadeCheck. The first death shows a canvas through FadeIn, while the saveCheck path
 * goes through FadeIn2 and loads the main scene.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static LevelMove;

public class UI : MonoBehaviour
{
    public ObscuredBool saveCheck;
    public Player player;
    public Text hp;
    public Image image;
    public Image pause;
    public Image bag;
    public Image fade;
    public Canvas canvas;
    public Canvas canvas2;
    public AudioSource audioSource;
    public AudioSource deathSound;
    public AudioSource buttonSound;
    public AudioSource cannonSound;
    public AudioSource coinSound;
    public Slider hpSlider;
    public GameObject PauseBagBackGround;
    public Setting setting;
    public PlayerControler playerControler;
    public GameManager gameManager;

    public RectTransform floorBackGroundRect;
    public Image floorBackGroundImage;
    public Text floorText;
    
    
    public ObscuredBool ground;

    public Item item;
    public Scene1_Ending scene1_Ending;
    public JoyController joyController;


    /// <summary>
    /// Polls once per frame until the character controller is grounded, then zeroes the player's
    /// horizontal input and clears ground.
    /// </summary>
    IEnumerator GroundCheck()
    {
        while (!player.controller.isGrounded)
        {
            yield return null;
        }

        player.h = 0f;
        ground = false;
    }

    /// <summary>
    /// A time scale of 0 makes deltaTime 0, which freezes motion driven by deltaTime and
    /// scaled-time waits. The button sound still plays, because an AudioSource does not depend on
    /// the time scale.
    /// </summary>
    public void GamePause()
    {
        Time.timeScale = 0;
        PauseBagBackGround.gameObject.SetActive(true);
        if (setting.MusicSetting() == 0) {
            audioSource.Pause();
        }
        
        if (setting.SfxSetting() == 0) {
            cannonSound.Pause(); buttonSound.Play();
        }

    }

    public void GameRePlay()
    {
        Time.timeScale = 1;
        PauseBagBackGround.gameObject.SetActive(false);

        if (setting.MusicSetting() == 0)
        {
            audioSource.Play();
        }
        
        if (setting.SfxSetting() == 0) { cannonSound.UnPause(); buttonSound.Play(); }
    }
    /// <summary>
    /// Set once the death sequence has started, so later Check_Zero_Hp calls do nothing.
    /// </summary>
    public ObscuredBool fadeCheck;

    public void SetActiveSetting() {
        setting.gameObject.SetActive(true);
        if (setting.SfxSetting() == 0) {
            buttonSound.Play();
        }
    }

    public void PlayButtonSound() {
        if (setting.SfxSetting() == 0) {
            buttonSound.Play();
        }
    }

    public void Coin_Sound() {
        if (setting.SfxSetting() == 0)
        {
            coinSound.Play();
        }
    }

    /// <summary>
    /// Moves the floor label under the overlay image, and the life label and icon too unless the
    /// first item row has an Unlimited_Life key. The overlay alpha then rises 0.3 per second until
    /// it reaches 0.6, which takes 2 s from 0. The labels use 0.4 plus that alpha, ending near 1.
    /// </summary>
    IEnumerator FadeIn()
    {
        Color startColor = image.color;

        if (!item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            item.current_Floor.gameObject.transform.SetParent(image.transform);
            item.current_life.gameObject.transform.SetParent(image.transform);
            item.life_image.gameObject.transform.SetParent(image.transform);
        }
        else {
            item.current_Floor.gameObject.transform.SetParent(image.transform);
        }

        while (startColor.a < 0.6)
        {
            startColor.a += 0.3f * Time.deltaTime;
            image.color = startColor;
            item.current_Floor.color = new Color(1,1,1,0.4f + startColor.a);
            item.current_life.color = new Color(1, 1, 1, 0.4f + startColor.a);
            item.life_image.color = new Color(1, 1, 1, 0.4f + startColor.a);
            yield return null;
        }

        // After a 0.5 s wait, challenge mode shows canvas and normal mode shows canvas2.
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.5f);

        if (LevelMove.challenge_check)
        {
            canvas.gameObject.SetActive(true);
        }
        else
        {
            canvas2.gameObject.SetActive(true);
        }
    }

    public void MoveMain()
    {
        image.gameObject.SetActive(true);
        StartCoroutine(MoveMainCo());
    }
    
    IEnumerator MoveMainCo() {
        // Restores the time scale first. If this were called while paused, deltaTime would stay 0
        // and the fade loop below would never end.
        Time.timeScale = 1f;
        Color startColor = image.color;
        // At 0.7 alpha per second, a fade from 0 reaches 1 in about 1.43 s, and then the loading
        // scene is requested.
        while (startColor.a < 1f)
        {
            startColor.a += 0.7f * Time.deltaTime;
            image.color = startColor;
            yield return null;
        }

        gameManager.MoveLoadingMainScene();
        
    }

    /// <summary>
    /// Hides the floor and life UI, then fades the overlay to opaque before loading the main scene.
    /// </summary>
    IEnumerator FadeIn2()
    {

        item.current_Floor.gameObject.SetActive(false);
        item.current_life.gameObject.SetActive(false);
        item.life_image.gameObject.SetActive(false);

        Color startColor = image.color;
        // Off Floor1, 0.6 is taken from the current alpha. An overlay left at 0.6 by FadeIn drops
        // to 0 and then needs 2 s at 0.5 per second to reach 1.
        if (player.myFloor != Floor.Floor1)
        {
            startColor.a -= 0.6f;
        }
        image.color = startColor;

        while (startColor.a < 1f)
        {
            startColor.a += 0.5f * Time.deltaTime;
            image.color = startColor;
            yield return null;
        }

        gameManager.MoveLoadingMainScene();
    }

    IEnumerator FadeIn3()
    {

        image.gameObject.SetActive(true);

        Color startColor = image.color;
        image.color = startColor;

        while (startColor.a < 1f)
        {
            startColor.a += 0.5f * Time.deltaTime;
            image.color = startColor;
            yield return null;
        }

        gameManager.MoveLoadingMainScene();
    }

    /// <summary>
    /// Fades the start overlay from its current alpha until it is at or below 0.1; from 1 that
    /// takes about 1.1 s. Only after that does it enable the joystick and start the banner width
    /// and text coroutines together.
    /// </summary>
    IEnumerator StartFadeOut()
    {
        Color startColor = fade.color;
        fade.color = startColor;

        while (startColor.a > 0.1)
        {
            startColor.a -= 0.8f * Time.deltaTime;
            fade.color = startColor;
            yield return null;
        }

        fade.gameObject.SetActive(false);
        joyController.enabled = true;
        StartCoroutine(StartFadeOut2());
        StartCoroutine(StartFadeOut3());
    }

    IEnumerator StartFadeOut2() {
        floorBackGroundRect.gameObject.SetActive(true);
        float floorx = 0f;
        Color startColor = floorBackGroundImage.color;
        startColor.a = 0f;
        floorBackGroundImage.color = startColor;
        // Widens the banner 96 units per second until it is at least 89 wide, which takes about
        // 0.93 s. Over that time the alpha rises about 0.67 at 0.72 per second.
        while (floorx < 89f)
        {
            floorx += 96f * Time.deltaTime;
            startColor.a += 0.72f * Time.deltaTime;
            floorBackGroundImage.color = startColor;
            floorBackGroundRect.sizeDelta = new Vector2(floorx, floorBackGroundRect.sizeDelta.y);
            yield return null;
        }
    }

    IEnumerator StartFadeOut3() {
        floorText.gameObject.SetActive(true);
        Color startColor = floorText.color;
        startColor.a = 0f;
        floorText.color = startColor;
        // Fades the text in at 0.6 per second, about 1.67 s, and only then schedules the fade-out.
        while (floorText.color.a < 1f)
        {
            startColor.a += 0.6f * Time.deltaTime;
            floorText.color = startColor;
            yield return null;
        }

        StartCoroutine(StartFadeOut4());
    }

	/// <summary>
	/// After 2 s, writes the banner's color into both the text and the banner, lowering alpha 1 per
	/// second until the text is transparent, then hides both.
	/// </summary>
	IEnumerator StartFadeOut4(){
		yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2f);
		Color startColor = floorBackGroundImage.color;
		floorBackGroundImage.color = startColor;
		while (floorText.color.a > 0f)
		{
			startColor.a -= 1f * Time.deltaTime;
			floorText.color = startColor;
			floorBackGroundImage.color = startColor;
			yield return null;
		}

		floorText.gameObject.SetActive(false);
		floorBackGroundRect.gameObject.SetActive(false);
	}

    void Start()
    {
        if (setting.MusicSetting() == 0) {
            audioSource.Play();
        }

        fade.gameObject.SetActive(true);
        StartCoroutine(StartFadeOut());
        AudioListener.volume = setting.VolumeSetting();
        // Replaces any GameManager set in the Inspector with the one on this GameObject.
        gameManager = GetComponent<GameManager>();
    }

    public void BackGroundSoundPlay()
    {
        if (setting.MusicSetting() == 0)
        {
            audioSource.Play();
        }
    }

    /// <summary>
    /// Runs the death sequence once, when HP is at or below 0 and fadeCheck is false.
    /// </summary>
    public void Check_Zero_Hp() {
        if (player.playerHp <= 0f && !fadeCheck) {
            player.ladderCheck = false;
			image.gameObject.SetActive(true);

			// In challenge mode on Floor1, saveCheck is forced true, so that death goes straight
			// to FadeIn2.
			if (player.myFloor == Floor.Floor1 && LevelMove.challenge_check) {
                saveCheck = true;
            }
                
            
            // If saveCheck is false, challenge mode awards Floor_Bonus and FadeIn shows a canvas;
            // saveCheck is then set. If saveCheck is already true, Floor_Bonus_2 is awarded in
            // challenge mode except on Floor11, and FadeIn2 loads the main scene.
            if (!saveCheck)
            {
                if (LevelMove.challenge_check)
                {
                    item.Floor_Bonus();
                }
                StartCoroutine(FadeIn());
                saveCheck = true;
            }
            else
            {
                if (LevelMove.challenge_check && player.myFloor != Floor.Floor11)
                {
                    item.Floor_Bonus_2();
                }
				StartCoroutine(FadeIn2());
			}

            // Pauses the music whatever the music setting is; the death sound still follows the
            // SFX setting.
            audioSource.Pause();
            if (setting.SfxSetting() == 0) { 
                deathSound.Play(); 
            }

            bag.gameObject.SetActive(false);
            pause.gameObject.SetActive(false);
            playerControler.Anim_Die();
            fadeCheck = true;
        }
    }
}

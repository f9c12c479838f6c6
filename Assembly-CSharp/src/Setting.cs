/*
 * Drives a settings panel. The music, sound-effect, orientation and push toggles are stored in
 * PlayerPrefs as 0 for on (or left) and -1 for off (or right). OnEnable reads those values back
 * into the paired on/off objects and the volume slider, and OnDisable writes the music and sfx
 * state back from whichever button is active. The panel also redeems coupons through the BackEnd
 * Coupon service, granting gems through MainServer and logging the gem count before and after the
 * grant. It links a custom account to Google Play Games and records SignUp_Type 1 in the character
 * table once linked. Start greys out the Google button for accounts that are already linked and
 * reapplies the saved orientation.
 */
using UnityEngine;
using UnityEngine.UI;
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;

public class Setting : MonoBehaviour
{
    public Slider materVolumeSlider;
    public ObscuredInt musicSetting;
    public ObscuredInt sfxSetting;
    public ObscuredFloat volume;
    public ObscuredBool clearCheck;
    public UI ui;
    public GameObject button_Music_On;
    public GameObject button_Music_Off;
    public GameObject button_Sfx_On;
    public GameObject button_Sfx_Off;
    public GameObject landscape_Right;
    public GameObject landscape_Left;
    public GameObject push_On;
    public GameObject push_Off;
    public MainServer mainServer;
    public Text coupon_Text;
    public GameObject coupon_canvas;
    public Image google_Image;
    public Text google_Text;
    public MainServer_Chr mainServer_Chr;

    // Use this for initialization

    private void Start()
    {
        // mainServer_Chr is optional here. When it is present, its cached character JSON must
        // already hold a first row with SignUp_Type. A value of "1" marks an account already
        // linked to Google, so the button is greyed and relabelled with menu entry 165.
        if (mainServer_Chr != null)
        {
            if (mainServer_Chr.character["rows"][0]["SignUp_Type"]["N"].ToString() == "1")
            {

                google_Image.color = new Color(0.6588f, 0.6588f, 0.6588f);
                google_Text.text = GameManager.gameManager.menu[165][GameManager.gameManager.nation].ToString();
                google_Text.color = new Color(0.6588f, 0.6588f, 0.6588f);
            }
        }

        // An unset Landscape key reads 0 and so applies LandscapeLeft. The landscape_Right check
        // limits this to panels that have the orientation buttons.
        if (Landscape_Setting() == 0 && landscape_Right != null)
        {

            Screen.orientation = ScreenOrientation.LandscapeLeft;

        }

        else if (Landscape_Setting() == -1 && landscape_Right != null)
        {

            Screen.orientation = ScreenOrientation.LandscapeRight;

        }
    }

    public void UesCoupon()
    {
        // UseCoupon is synchronous and sends the typed code exactly as entered.
        var BRO = Backend.Coupon.UseCoupon(coupon_Text.text);

        if (BRO.IsSuccess())
        {
            coupon_canvas.SetActive(false);
            // A successful redemption is mapped to a reward by the coupon's uuid, and each known
            // uuid grants a fixed 200 or 300 gems with a log label. An unknown uuid still closes
            // the canvas but grants nothing.
            switch(BRO.GetReturnValuetoJSON()["uuid"].ToString())
            {
                case "9df256a0-25f9-11e9-ac72-c73d621f067e":
                    Coupon_Reward("(출시기념)카페 회원가입 쿠폰",200);
                    break;
                case "62ad79d0-25c2-11e9-b31b-d10f3b15a431":
                    Coupon_Reward("(출시기념)구글플레이 이벤트", 300);
                    break;
                case "750e3a50-2c85-11e9-8003-b1bfafbb17a9":
                    Coupon_Reward("광고 사과의 의미 쿠폰", 300);
                    break;
            }
        }

        else
        {
            // Failure codes map to warnings: 410 means expired, 409 means used more than once, and
            // 404 and 400 mean already used or invalid. Any other code shows no popup and leaves
            // the coupon canvas open.
            switch (BRO.GetStatusCode())
            {
                case "410":
                    mainServer.warningPopUp.SetActive(true);
                    mainServer.waringText.text = "<b><size=55>기간 만료된 쿠폰입니다.</size></b>";
                    break;
                case "409":
                    mainServer.warningPopUp.SetActive(true);
                    mainServer.waringText.text = "<b><size=55>두 번 이상 사용은 불가능합니다.</size></b>";
                    break;
                case "404":
                    mainServer.warningPopUp.SetActive(true);
                    mainServer.waringText.text = "<b><size=55>이미 사용한 쿠폰이거나 잘못된 쿠폰입니다.</size></b>";
                    break;
                case "400":
                    mainServer.warningPopUp.SetActive(true);
                    mainServer.waringText.text = "<b><size=55>이미 사용한 쿠폰이거나 잘못된 쿠폰입니다.</size></b>";
                    break;
            }
        }
    }

    public void Coupon_Reward(string what_coupon , int number)
    {
        // Previous_Gem is read from the cached item JSON before the grant. After the grant, item
        // is fetched again, so After_gem and Gem_Update reflect the new server value rather than
        // the stale cache.
        Param param = new Param();
        param.Add("what_coupon", what_coupon);
        param.Add("Previous_Gem", mainServer.item_Json["rows"][0]["gem"]["N"].ToString());
        mainServer.mainSound.CoinSound();
        mainServer.Increase_Gem(number, false,true);
        mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        mainServer.Gem_Update();
        mainServer.warningPopUp.SetActive(true);
        // The StringBuilder shared through mainServer_Potion is cleared before and after use, so
        // no leftover text enters this message or the next user's.
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
        // The message layout depends on nation. English gets "Got " and an unbolded menu entry 56,
        // other languages bold that entry, and zh_TW also appends a bold suffix. A space, the gem
        // count and menu entry 163 follow. For example, with en and 300 the text becomes "Got
        // <color=#AF17C3>" + entry 56 + "</color> 300" + entry 163.
        if (GameManager.gameManager.nation == "en")
            mainServer.mainServer_Potion.sb.Append("Got ");
        mainServer.mainServer_Potion.sb.Append("<color=#AF17C3>");
        if (GameManager.gameManager.nation != "en")
            mainServer.mainServer_Potion.sb.Append("<b>");
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[56][GameManager.gameManager.nation].ToString());
        if (GameManager.gameManager.nation != "en")
            mainServer.mainServer_Potion.sb.Append("</b>");
        mainServer.mainServer_Potion.sb.Append("</color>");

        if (GameManager.gameManager.nation == "zh_TW")
            mainServer.mainServer_Potion.sb.Append("<b>獲得</b>");

        mainServer.mainServer_Potion.sb.Append(" ");
        mainServer.mainServer_Potion.sb.Append(number);
        mainServer.mainServer_Potion.sb.Append(GameManager.gameManager.menu[163][GameManager.gameManager.nation].ToString());
        mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
        mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);

        param.Add("After_gem", mainServer.item_Json["rows"][0]["gem"]["N"].ToString());

        // The log insert runs with a callback that does nothing, so its outcome has no effect on
        // the reward already given.
        Backend.GameInfo.InsertLog("Coupon_Log", param, callback =>
        {
            return;
        });

    }

    public void Logout()
    {
        // Ends the BackEnd session and then returns to the intro scene through the game manager.
        Backend.BMember.Logout();

        mainServer.gameManager.MoveIntroScene();
    }

    public void GoogleLogin()
    {
        // Only accounts with SignUp_Type "0" may link; all others see menu entry 164. A Play Games
        // user who is already authenticated goes straight to the backend check. Otherwise
        // Authenticate runs first and the check happens in its callback, and a failed sign-in is
        // only logged.
        if (mainServer_Chr.character["rows"][0]["SignUp_Type"]["N"].ToString() == "0")
        {
            if (Social.localUser.authenticated)
            {
                Check_GoogleID();
            }

            else
            {
                Social.localUser.Authenticate((bool success) =>
                {
                    if (success)
                    {
                        Check_GoogleID();

                    }

                    else
                    {
                        Debug.Log("Login failed for some reason");
                    }

                });

            }
        }
        else
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = GameManager.gameManager.menu[164][GameManager.gameManager.nation].ToString();
        }
    }

    public void Check_GoogleID()//이전에 구글 로그인 해서 연동 했는지 체크 해보는 로직 
    {
        // Asks the backend whether the Google ID token already belongs to an account. A 204 means
        // it does not, so linking proceeds, while a 200 means another account already holds it.
        var BRO = Backend.BMember.CheckUserInBackend(GetTokens(), FederationType.Google);
        switch (BRO.GetStatusCode())
        {
            //회원가입(연동 안되어있기 때문에 연동 가능)
            case "204":
                ChangeCustomToGoogle();
                break;
            //그 구글 아이디는 다른 곳에 연동되어 있습니다.
            case "200":
                mainServer.warningPopUp.SetActive(true);
                mainServer.waringText.text = "<b><size=55>이 구글 아이디는 다른 계정에 연동이 되어있습니다.</size></b>";

                break;
        }

        // This is checked after the switch, so a failed request shows the network warning whatever
        // its status code.
        if (BRO.IsSuccess() == false)
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = "<b><size=55>네트워크 연결이 끊기거나 기기 재부팅이 필요합니다.</size></b>";
        }
    }

    public void ChangeCustomToGoogle ()
    {

        // On success, the character row at mainServer_Chr.inDate2 gets SignUp_Type 1, so later
        // Start and GoogleLogin calls treat the account as linked. The button is then greyed with
        // the same colour as in Start, and menu entry 166 is shown. On failure, entry 167 is shown
        // instead.
        var bro = Backend.BMember.ChangeCustomToFederation(GetTokens(), FederationType.Google);
        Debug.Log(bro);
        if (bro.IsSuccess())
        {
            Param param = new Param();
            param.Add("SignUp_Type", 1);


            Backend.GameInfo.Update("character", (string)mainServer_Chr.inDate2, param);


            google_Image.color = new Color(0.6588f, 0.6588f, 0.6588f);
            google_Text.text = GameManager.gameManager.menu[165][GameManager.gameManager.nation].ToString();
            google_Text.color = new Color(0.6588f, 0.6588f, 0.6588f);


            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = GameManager.gameManager.menu[166][GameManager.gameManager.nation].ToString();
        }
        else
        {
            mainServer.warningPopUp.SetActive(true);
            mainServer.waringText.text = GameManager.gameManager.menu[167][GameManager.gameManager.nation].ToString();
        }
    }

    private string GetTokens()
    {
        // Returns the Play Games ID token only when the user is authenticated; otherwise it logs a
        // message and returns null. Callers pass the result straight to the backend.
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            string _IDtoken = PlayGamesPlatform.Instance.GetIdToken();
            return _IDtoken;
        }
        // 접속정보가 확인 되지 않았을 경우
        else
        {

            Debug.Log("접속되어있지 않습니다. PlayGamesPlatform.Instance.localUser.authenticated :  fail");


            return null;
        }
    }

    public void SaveMusicAndSfxSetting()
    {
        // The click sound plays only when sfx is on (0). The panel then closes, and the slider
        // value is applied to AudioListener and persisted as Volume.
        if (SfxSetting() == 0)
        {
            ui.buttonSound.Play();
        }

        gameObject.SetActive(false);

        AudioListener.volume = materVolumeSlider.value;
        volume = materVolumeSlider.value;
        PlayerPrefs.SetFloat("Volume", volume);

    }

    public void MaterSound()
    {
        // Applies the slider value to AudioListener and the field without writing PlayerPrefs. The
        // saved value changes only through the two save methods.
        AudioListener.volume = materVolumeSlider.value;
        volume = materVolumeSlider.value;
    }

    public void SaveMusicAndSfxSetting2()
    {
        // Does the same as SaveMusicAndSfxSetting but without the click sound or the AudioListener
        // update.
        gameObject.SetActive(false);
        volume = materVolumeSlider.value;
        PlayerPrefs.SetFloat("Volume", volume);

    }

    public void PushOff()
    {
        // -1 marks push as off, and the device token is removed from the backend with the result
        // logged. PushOn stores 0 and registers the token again.
        PlayerPrefs.SetInt("Push", -1);
        Debug.Log(Backend.Android.DeleteDeviceToken());
    }

    public void PushOn()
    {
        PlayerPrefs.SetInt("Push", 0);
        Debug.Log(Backend.Android.PutDeviceToken());
    }

    public void Landscape_Left()
    {
        // The orientation is applied at once and stored as 0 (left) or -1 (right), so that Start
        // and OnEnable can restore it.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        PlayerPrefs.SetInt("Landscape", 0);
    }

    public void Landscape_Right()
    {
        Screen.orientation = ScreenOrientation.LandscapeRight;
        PlayerPrefs.SetInt("Landscape", -1);
    }

    public void MusicOff()
    {
        // Music and sfx follow the same convention of 0 for on and -1 for off. These methods
        // change no audio directly.
        PlayerPrefs.SetInt("Music", -1);
    }

    public void MusicOn()
    {
        PlayerPrefs.SetInt("Music", 0);
    }

    public void SfxOff()
    {
        PlayerPrefs.SetInt("Sfx", -1);
    }

    public void SfxOn()
    {
        PlayerPrefs.SetInt("Sfx", 0);
    }

    public int MusicSetting()
    {
        // An unset key reads 0, so music, sfx, push and landscape all default to on or left.
        return PlayerPrefs.GetInt("Music");
    }

    public int SfxSetting()
    {
        return PlayerPrefs.GetInt("Sfx");
    }

    public float VolumeSetting()
    {
        // An unset "Volume" reads 1 (full volume), and OnEnable puts that on the slider.
        return PlayerPrefs.GetFloat("Volume", 1f);
    }

    public int Landscape_Setting()
    {
        return PlayerPrefs.GetInt("Landscape");
    }

    public int PushSetting()
    {
        return PlayerPrefs.GetInt("Push");
    }

    public void Clear()
    {
        // Removes every PlayerPrefs key, including Volume, so each setting falls back to its
        // default on the next read.
        PlayerPrefs.DeleteAll();
    }


    private void OnEnable()
    {
        // Each toggle pair shows its on or off object according to the stored value. A stored
        // value other than 0 or -1 leaves both objects as they were. The landscape and push pairs
        // are skipped when their objects are not assigned.
        if (MusicSetting() == 0)
        {
            button_Music_On.SetActive(true);
            button_Music_Off.SetActive(false);
        }

        else if (MusicSetting() == -1)
        {
            button_Music_On.SetActive(false);
            button_Music_Off.SetActive(true);
        }

        if (SfxSetting() == 0)
        {
            button_Sfx_On.SetActive(true);
            button_Sfx_Off.SetActive(false);

        }

        else if (SfxSetting() == -1)
        {
            button_Sfx_On.SetActive(false);
            button_Sfx_Off.SetActive(true);
        }

        if (Landscape_Setting() == 0 && landscape_Right != null)
        {
            landscape_Right.SetActive(true);
            landscape_Left.SetActive(false);
        }

        else if (Landscape_Setting() == -1 && landscape_Right != null)
        {
            landscape_Right.SetActive(false);
            landscape_Left.SetActive(true);
        }

        if (PushSetting() == 0 && push_On != null)
        {
            push_On.SetActive(true);
            push_Off.SetActive(false);
        }

        else if (PushSetting() == -1 && push_On != null)
        {
            push_On.SetActive(false);
            push_Off.SetActive(true);
        }

        materVolumeSlider.value = VolumeSetting();

    }

    private void OnDisable()
    {
        // On close, the music and sfx state is taken from whichever on button is active. While the
        // panel is open, the button objects rather than PlayerPrefs are the record of the user's
        // choice.
        if (button_Music_On.gameObject.activeSelf)
        {
            MusicOn();
        }

        else if (!button_Music_On.gameObject.activeSelf)
        {
            MusicOff();
        }

        if (button_Sfx_On.gameObject.activeSelf)
        {
            SfxOn();
        }

        else if (!button_Sfx_On.gameObject.activeSelf)
        {
            SfxOff();
        }

    }

}

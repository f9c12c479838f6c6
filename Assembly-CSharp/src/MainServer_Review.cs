/*
 * Review_Log sends the entered text as a "Review_Log" entry to the backend without waiting for a
 * result and shows a thank-you in MainServer's warning popup. Review_Check opens the review popup
 * once and clears MainServer's review_check flag.
 */
using BackEnd;
using UnityEngine;
using UnityEngine.UI;

public class MainServer_Review : MonoBehaviour
{
    public Text review_Log;
    public GameObject review_popup;

    public MainServer mainServer;

    public void Review_Log()
    {
        Param param = new Param();
        param.Add("의견", review_Log.text);
        Backend.GameInfo.InsertLog("Review_Log", param, (callback) =>
        {

        });
        mainServer.warningPopUp.SetActive(true);
        mainServer.waringText.text = "<b><size=50>의견 감사합니다! 더욱 더 재밌는 게임을 만들도록 노력하겠습니다.</size></b>";
    }
    public void Review_Check()
    {
        if (mainServer.review_check == true)
        {
            review_popup.SetActive(true);
            mainServer.review_check = false;
        }
    }
}

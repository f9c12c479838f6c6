using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 팝업 Class
/// </summary>
public class ModalPanel : MonoBehaviour
{
    public Text alert; // alert 메시지
    public Button button; // 확인 버튼
    public GameObject modalPanelObject;

    private static ModalPanel modalPanel;

    public static ModalPanel Instance()
    {
        // The first panel found is cached, so later calls skip the scene search. Returns null if
        // no active panel exists.
        if (!modalPanel)
        {
            modalPanel = FindObjectOfType(typeof(ModalPanel)) as ModalPanel;
            if (!modalPanel)
            {
                Debug.LogError("There needs to be one active ModalPanel script on a GameObject in your scene.");
            }
        }

        return modalPanel;
    }

    /// <summary>
    /// 보여줄 메시지 설정
    /// </summary>
    /// <param name="text"> 메시지 </param>
    internal void SetAlert(string text)
    {
        alert.text = text;
    }

    /// <summary>
    /// 팝업 메시지 보여주기
    /// </summary>
    public void Show()
    {
        modalPanelObject.SetActive(true);

        // Clearing listeners first stops repeated Show calls from stacking duplicate close
        // handlers.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(ClosePanel);
        button.gameObject.SetActive(true);
    }

    /// <summary>
    /// 팝업 닫기
    /// </summary>
    private void ClosePanel()
    {
        modalPanelObject.SetActive(false);
    }
}

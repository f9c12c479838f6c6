/*
 * Registers an account from the two input fields through the BackEnd member API. On success it
 * loads the nickname scene, and on failure it shows the modal popup. Escape loads the scene one
 * build index earlier.
 */
using BackEnd;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 회원가입 Script
/// </summary>
public class SignUpScript : MonoBehaviour
{
    private ModalPanel modalPanel;

    public InputField customid;

    public InputField custompw;

    private int sceneIdx;

    private void Awake()
    {
        modalPanel = ModalPanel.Instance();
    }

    private void Start()
    {
        Screen.SetResolution(Screen.width, Screen.height, true);
        // The build index is cached here so that Update can step back to the scene just before
        // this one.
        sceneIdx = SceneManager.GetActiveScene().buildIndex;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(sceneIdx - 1);
        }
    }

    /// <summary>
    /// 회원가입 버튼 클릭
    /// 회원가입 성공시 Chat scene 이동
    /// </summary>
    public void SignUp()
    {
        string id = customid.text;
        string pw = custompw.text;

        // The result comes back directly from the call, so success is checked right away.
        BackendReturnObject bro = Backend.BMember.CustomSignUp(id, pw, string.Empty);
        Debug.Log(bro);

        if (bro.IsSuccess())
        {
            SceneManager.LoadScene("ChatTest-nickname");

            Debug.Log("signup success");
        }
        else
        {
            SignUpFailed();
        }
    }

    /// <summary>
    /// 회원가입 실패시 Alert 메시지 보여주기
    /// </summary>
    private void SignUpFailed()
    {
        // The popup's text is not set here, so it shows whatever alert text the panel already
        // holds.
        modalPanel.Show();
    }
}

using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.SceneManagement;

//미니게임용 스크립트
public class Button_Move : MonoBehaviour
{
    public GameObject turning_block; //미니게임 도는 블럭

    public AudioSource stone_sound; //마법진 사운드

    public GameObject cam; //카메라

    public Camera_Rock_Tracking camera_Rock_Tracking; //미니게임 카메라

    public Player player; //플레이어

    [SerializeField]
    bool check = false; //땅끼리 내려가는중?
    [SerializeField]
    bool check2 = false; //회전체 회전중?

    IEnumerator Down()
    {
        float down = transform.position.y - 0.235f; //탠갠 움직일 위치
        
        while (transform.position.y > down)
        {
            transform.Translate(new Vector3(0, -0.6f * Time.deltaTime, 0));
            yield return null;
        }

        player.quest_Check = false;

        transform.position = new Vector3(transform.position.x, down, transform.position.z); //탠갠 딱 그 위치로 맞추기
        check = false; //내려가기 끝!
        camera_Rock_Tracking.gameObject.SetActive(false); //미니게임 카메라 끄기
        camera_Rock_Tracking.gameObject.transform.SetParent(ObjectPool.objectPool.brick_Folder.transform); //원래 있던 곳으로
        cam.SetActive(true); //원래 카메라 끼기
    }

    IEnumerator Turn()
    {
        // This reads the quaternion's z component, not an angle in degrees. If it starts at zero
        // or below, the loop never runs.
        while (turning_block.transform.localRotation.z > 0)
        {
            turning_block.transform.Rotate(0, 0, -30 * Time.deltaTime); //회전하기
            yield return null;
        }
        check2 = false; //끝났으니 다시 돌 수 있게끔
    }

    /// <summary>
    /// The two flags let only one sink and one turn run at a time. A second rock entering meanwhile
    /// starts nothing new.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Rock"))
        {
            if (!check) //탠갠 내려가는중 아니면
            {
                // The flag is set only after the coroutine has run to its first yield, which is
                // safe because Down always yields at least once.
                StartCoroutine(Down());
                check = true;
            }

            if (!check2) //안돌고 있으면
            {
                stone_sound.Play();
                StartCoroutine(Turn());
                check2 = true;
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Rock"))
        {
        
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
        
        }
    }
}

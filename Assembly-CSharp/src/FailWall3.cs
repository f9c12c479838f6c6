/*
 * Same fall reset at height 24.67, one more 10.5 step above 14.17: shows stage3, hides stage7,
 * sets groundCheck and drops myfloor_int by 4 before Setting_Floor_Update.
 */
using UnityEngine;

public class FailWall3 : MonoBehaviour
{
    public CamraTracking camraTracking;
    public Player player;
    public GameObject stage3;
    public GameObject stage7;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 24.67f, camraTracking.transform.position.z);
            camraTracking.smoothTime = 0f;
            camraTracking.targetPosition = new Vector3(0f, 24.67f, 0);
            stage3.SetActive(true);
            stage7.SetActive(false);
            player.groundCheck = true;
            player.myfloor_int -= 4;
            player.Setting_Floor_Update();
        }
    }
}

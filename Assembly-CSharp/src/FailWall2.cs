/*
 * Same fall reset as FailWall1 at height 14.17, 10.5 above 3.67: shows stage2, hides stage6, sets
 * groundCheck, and drops myfloor_int by 4 before Setting_Floor_Update.
 */
using UnityEngine;

public class FailWall2 : MonoBehaviour
{
    public CamraTracking camraTracking;
    public Player player;
    public GameObject stage2;
    public GameObject stage6;


    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x,14.17f, camraTracking.transform.position.z);
            camraTracking.smoothTime = 0f;
            camraTracking.targetPosition = new Vector3(0f, 14.17f, 0);
            stage2.SetActive(true);
            stage6.SetActive(false);
            player.groundCheck = true;
            player.myfloor_int -= 4 ;
            player.Setting_Floor_Update();
        }
    }
}

/*
 * On player contact, activates stage4 and hides stage8, snaps the camera to height 33.709 and
 * lowers the player's floor by four before refreshing floor state.
 */
using UnityEngine;

public class FailWall4 : MonoBehaviour
{
    public CamraTracking camraTracking;
    public Player player;
    public GameObject stage4;
    public GameObject stage8;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 33.709f, camraTracking.transform.position.z);
            // Zero smoothTime makes the camera jump to its new target instead of easing.
            camraTracking.smoothTime = 0;
            camraTracking.targetPosition = new Vector3(0, 33.709f, 0);
            stage4.SetActive(true);
            stage8.SetActive(false);
            player.groundCheck = true;
            player.myfloor_int -= 4;
            player.Setting_Floor_Update();
        }
    }
}

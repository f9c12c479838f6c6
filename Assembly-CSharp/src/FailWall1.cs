/*
 * When the player enters, snaps the camera to height 3.67 with no smoothing, shows stage1, hides
 * stage5 if assigned, and lowers player.myfloor_int by 4 before Setting_Floor_Update.
 */
using UnityEngine;

public class FailWall1 : MonoBehaviour
{
    public CamraTracking camraTracking;
    public Player player;
    public GameObject stage1;
    public GameObject stage5;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 3.67f, camraTracking.transform.position.z);
            camraTracking.smoothTime = 0f;
            camraTracking.targetPosition = new Vector3(0f, 3.67f, 0);
            stage1.SetActive(true);
            if (stage5 != null)
            {
                stage5.SetActive(false);
            }
            // With a scene1_Ending set this wall deactivates itself, yet the method still
            // finishes; otherwise groundCheck is set instead.
            if (player.ui.scene1_Ending != null)
            {
                gameObject.SetActive(false);
            }
            else
            {
                player.groundCheck = true;
            }
            player.myfloor_int -= 4;
            player.Setting_Floor_Update();
        }
    }
}

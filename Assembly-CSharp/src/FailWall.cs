/*
 * Pins the tracking camera's height while the player is in or leaves this wall's trigger. OnEnable
 * derives three heights from the camera target (or from 3.67 on floor 1); the trigger callbacks
 * then write both the target and the camera position, so the camera jumps instead of easing, with
 * smoothTime set to 0 on entry.
 */
using UnityEngine;

public class FailWall : MonoBehaviour
{
    public CamraTracking camraTracking;
    public Player player;
    float co;
    float co2;
    float co3;
    public bool stay_check;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camraTracking.smoothTime = 0f;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Leaving below the wall's y returns the camera to the enable-time target T; leaving
            // above only moves it when stay_check is set.
            if(player.transform.position.y < transform.position.y)
            {
                camraTracking.targetPosition = new Vector3(0f, co2, 0);
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co2, camraTracking.transform.position.z);
            }
            else
            {
                if (stay_check)
                {
                    // co + 10.5 and co3 + 9.05 both equal T + 19.55 (23.22 for T = 3.67), so
                    // directions 1 to 4 give the same height; any other value leaves the camera
                    // unchanged.
                    switch (player.direction)
                    {
                        case 1:
                            camraTracking.targetPosition = new Vector3(0f, co + 10.5f, 0);
                            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co + 10.5f, camraTracking.transform.position.z);
                            break;
                        case 2:
                            camraTracking.targetPosition = new Vector3(0f, co + 10.5f, 0);
                            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co + 10.5f, camraTracking.transform.position.z);
                            break;
                        case 3:
                            camraTracking.targetPosition = new Vector3(0f, co3 +9.05f, 0);
                            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co3 + 9.05f, camraTracking.transform.position.z);
                            break;
                        case 4:
                            camraTracking.targetPosition = new Vector3(0f, co3 + 9.05f, 0);
                            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co3 + 9.05f, camraTracking.transform.position.z);
                            break;
                    }
                }
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Directions 1 and 4 use co + 0.71 (T + 9.76), others co3 - 0.71 (T + 9.79).
            if (player.direction == 1 || player.direction == 4)
            {
                camraTracking.targetPosition = new Vector3(0f, co +0.71f, 0);
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co+0.71f, camraTracking.transform.position.z);
            }
            else
            {
                camraTracking.targetPosition = new Vector3(0f, co3 - 0.71f, 0);
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, co3 - 0.71f, camraTracking.transform.position.z);
            }
        }
    }

    void OnEnable()
    {
        if(player.myFloor ==1)
        {
            camraTracking.targetPosition = new Vector3(0f, 3.67f, 0);
        }
        // With T = 3.67: co = 12.72, co3 = 14.17, co2 = 3.67. They are fixed at enable time, so
        // later target changes do not move them.
        co = camraTracking.targetPosition.y + 9.05f;
        co3 = camraTracking.targetPosition.y + 10.5f;
        co2 = camraTracking.targetPosition.y;
    }
}

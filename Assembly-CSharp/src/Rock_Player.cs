/*
 * Handles a rock the player can push, plus a camera switch. Entering the trigger swaps the main
 * camera for a tracking camera parented under floor_1: for the Player while first_floor is below
 * 11, or for an NPC when myfloor_int is 10. Each physics step that the Player stays inside while
 * below the rock, the rigidbody is pushed along the axis that player.direction selects, and the
 * player is pinned to a fixed coordinate. Exiting resets the push state and speed, snaps the
 * player to a slightly inner line and restores the main camera unless quest_Check was set.
 * rock_Check and playerSpeed are set during the stay and reset on exit.
 */
using UnityEngine;

public class Rock_Player : MonoBehaviour
{
    public Player player;
    public PlayerControler playerControler;
    public Rigidbody rb;
    public GameObject cam;
    public Camera_Rock_Tracking camera_Rock_Tracking;

    public float save_z;



    private void OnTriggerEnter(Collider other)
    {
        // This gate covers only the Player branch. The NPC branch below is checked on its own.
        if ((int)player.stage_Quest_Achivement.item.first_floor < 11)
        {
            if (other.CompareTag("Player"))
            {
                cam.SetActive(false);
                // The camera is parented first so that the localRotation set below tilts it
                // relative to floor_1.
                camera_Rock_Tracking.gameObject.transform.SetParent(ObjectPool.objectPool.floor_1.transform);
                camera_Rock_Tracking.gameObject.SetActive(true);
                camera_Rock_Tracking.transform.localRotation = Quaternion.Euler(3.715f, 0, 0);
            }
        }

        if (other.CompareTag("NPC"))
        {
            // quest_Check is read in OnTriggerExit to keep the tracking camera on. The coroutine
            // is started by string name, so the name must match a coroutine method on the Player
            // component.
            player.quest_Check = true;
            player.StartCoroutine("Quest_Check_Co");
            if ((int)player.myfloor_int == 10)
            {
                cam.SetActive(false);
                camera_Rock_Tracking.gameObject.transform.SetParent(ObjectPool.objectPool.floor_1.transform);
                camera_Rock_Tracking.gameObject.SetActive(true);
                camera_Rock_Tracking.transform.localRotation = Quaternion.Euler(3.715f, 0, 0);
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // The push applies only while the player's origin is lower than the rock's. Otherwise
            // this callback does nothing.
            if (player.transform.position.y < this.transform.position.y)
            {
                player.playerControler.animator.SetBool("Push", true);
                // The rock is non-kinematic from here on, so AddForce moves it. Nothing shown here
                // sets it back.
                rb.isKinematic = false;
                playerControler.rock_Check = true;
                // Walking speed drops to 0.7 while pushing. OnTriggerExit restores it to 4.
                player.playerSpeed = 0.7f;
                // Directions 1 and 3 push along x, and 2 and 4 push along z, each with a small
                // sideways drift. Any other value skips the force, but the animation, speed and
                // rock_Check changes above still apply.
                switch ((int)player.direction)
                {


                    case 1:
                        // If the rock has a smaller x than the player, the player is on the +x
                        // side, so it faces 270 degrees and pushes toward -x.
                        if (this.transform.position.x < player.transform.position.x)
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 270, 0);
                            playerControler.transform.localPosition = new Vector3(.1f, 0, 0);
                            // Inside a trigger callback Time.deltaTime is the fixed step. At 0.02
                            // s this gives -500*0.02 = -10 on x and 0.02 on z.
                            rb.AddForce(new Vector3(-500 * Time.deltaTime, 0, 1 * Time.deltaTime));
                        }
                        else
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 90, 0);
                            playerControler.transform.localPosition = new Vector3(-.1f, 0, 0);
                            rb.AddForce(new Vector3(500 * Time.deltaTime, 0, 1 * Time.deltaTime));
                        }
                        // z is pinned to -10.7 for the whole push so the player slides only along
                        // x.
                        player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, -10.7f);
                        break;

                    case 2:
                        // Directions 2 and 4 choose a side by z instead, so the rock is pushed
                        // toward the far side from the player.
                        if (this.transform.position.z < player.transform.position.z)
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 180, 0);
                            playerControler.transform.localPosition = new Vector3(0, 0, .1f);
                            rb.AddForce(new Vector3(-1 * Time.deltaTime, 0, -500 * Time.deltaTime));
                        }
                        else
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 0, 0);
                            playerControler.transform.localPosition = new Vector3(0, 0, -.1f);
                            rb.AddForce(new Vector3(-1 * Time.deltaTime, 0, 500 * Time.deltaTime));
                        }
                        // x is pinned to 10.7 while pushing along z.
                        player.transform.position = new Vector3(10.7f, player.transform.position.y, player.transform.position.z);
                        break;

                    case 3:
                        if (this.transform.position.x < player.transform.position.x)
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 270, 0);
                            playerControler.transform.localPosition = new Vector3(.1f, 0, 0);
                            rb.AddForce(new Vector3(-500 * Time.deltaTime, 0, -1 * Time.deltaTime));
                        }
                        else
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 90, 0);
                            playerControler.transform.localPosition = new Vector3(-.1f, 0, 0);
                            rb.AddForce(new Vector3(500 * Time.deltaTime, 0, -1 * Time.deltaTime));
                        }
                        // Same as direction 1, but the player is pinned at z 10.7 and the drift is
                        // toward -z.
                        player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 10.7f);
                        break;

                    case 4:
                        if (this.transform.position.z < player.transform.position.z)
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 180, 0);
                            playerControler.transform.localPosition = new Vector3(0, 0, .1f);
                            rb.AddForce(new Vector3(1 * Time.deltaTime, 0, -500 * Time.deltaTime));
                        }
                        else
                        {
                            playerControler.transform.rotation = Quaternion.Euler(0, 0, 0);
                            playerControler.transform.localPosition = new Vector3(0, 0, -.1f);
                            rb.AddForce(new Vector3(1 * Time.deltaTime, 0, 500 * Time.deltaTime));
                        }
                        // Same as direction 2, but the player is pinned at x -10.7 and the drift
                        // is toward +x.
                        player.transform.position = new Vector3(-10.7f, player.transform.position.y, player.transform.position.z);
                        break;
                }
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            playerControler.rock_Check = false;
            player.playerSpeed = 4f;
            // This clears the ±0.1 child offset set during the push.
            playerControler.transform.localPosition = new Vector3(0, 0, 0);
            player.playerControler.animator.speed = 1f;
            // animator.speed is reset to 1, and Push_off is fired before Push is cleared.
            player.playerControler.animator.SetTrigger("Push_off");
            player.playerControler.animator.SetBool("Push", false);
            // After an NPC set quest_Check, the tracking camera stays active.
            if (!(bool)player.quest_Check)
            {
                cam.SetActive(true);
                camera_Rock_Tracking.gameObject.SetActive(false);
            }

            // The player is snapped to ±10.47, which is 0.23 closer to the centre than the ±10.7
            // used while pushing. For example, direction 2 moves x from 10.7 to 10.47.
            switch ((int)player.direction)
            {
                case 1:
                    player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, -10.47f);
                    break;

                case 2:
                    player.transform.position = new Vector3(10.47f, player.transform.position.y, player.transform.position.z);
                    break;

                case 3:
                    player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 10.47f);
                    break;

                case 4:
                    player.transform.position = new Vector3(-10.47f, player.transform.position.y, player.transform.position.z);
                    break;

            }
        }
    }
}

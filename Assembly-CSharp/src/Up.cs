/*
 * A lifting platform driven by the player standing in its trigger. Normally it rises 2 units per
 * second until its local y reaches limit, carrying the player along. With downCheck set it sinks
 * instead, stopping at local y -2.09. When the player leaves, Update eases it back toward the
 * position recorded on the first trigger entry.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Up : MonoBehaviour
{
    public Player player;
    /// <summary>
    /// The return point, taken once on the first trigger entry by any collider, since check blocks
    /// later captures.
    /// </summary>
    private Vector3 Myposition;
    public ObscuredBool playerExit;
    public ObscuredBool check;

    public ObscuredBool downCheck;
    public ObscuredFloat limit = 8f;

    private void OnTriggerStay(Collider other)
    {
        if (!downCheck)
        {

            if (other.CompareTag("Player"))
            {
                // The limit is checked against local y, but the rise changes world position.
                if (transform.localPosition.y < limit)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y + 2 * (Time.deltaTime), transform.position.z);

                    // Moves the player 0.1 up and 0.04 toward its facing direction in the player's
                    // own axes, a fixed step per physics callback not scaled by time. At 50
                    // physics steps per second that is 5 units per second upward.
                    switch (player.direction)
                    {
                        case Direction.North:
                            player.transform.Translate(new Vector3(0, 0.1f, 0.04f));
                            break;

                        case Direction.West:
                            player.transform.Translate(new Vector3(-0.04f, 0.1f, 0));
                            break;

                        case Direction.South:
                            player.transform.Translate(new Vector3(0, 0.1f, -0.04f));
                            break;

                        case Direction.East:
                            player.transform.Translate(new Vector3(0.04f, 0.1f, 0));
                            break;
                    }
                    // Clearing playerExit stops Update's return easing while the player is still
                    // riding.
                    playerExit = false;
                }
            }
        }

        else
        {
            if (other.CompareTag("Player"))
            {
                if (transform.localPosition.y > -2.09f)
                {
                    transform.Translate(new Vector3(0, -2 * (Time.deltaTime), 0));

                    playerExit = false;
                }
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            playerExit = true;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!check)
        {
            Myposition = transform.position;
            check = true;
        }
    }
    private void Update()
    {
        // Each frame the lerp covers a deltaTime fraction of the remaining distance, so the
        // platform slows as it nears home. Vector3 inequality is approximate, so the loop stops
        // once it is close enough.
        if (playerExit && transform.position != Myposition)
        {

            transform.position = Vector3.Lerp(transform.position, Myposition, Time.deltaTime);
        }
    }
}

/*
 * When the player enters this trigger, records on which side of the player this object lies and
 * stores it in the player's damgeLeft or damgeLeft2 flag.
 */
using UnityEngine;

public class DamgeDirection : MonoBehaviour 
{
    public Transform tr;
    public Player player;

    void Start()
    {
        tr = GetComponent<Transform>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Directions 1 and 3 compare x and set damgeLeft; any other direction compares z and
            // sets damgeLeft2. Equal coordinates count as left (true).
            if(player.direction == 1 || player.direction ==3)
            {
                if (transform.position.x > player.transform.position.x)
                {
                    player.damgeLeft = false;
                }
                else
                {
                    player.damgeLeft = true;
                }
            }
            else
            {
                if (transform.position.z > player.transform.position.z)
                {
                    player.damgeLeft2 = false;
                }
                else
                {
                    player.damgeLeft2 = true;
                }
            }
        }
    }
}

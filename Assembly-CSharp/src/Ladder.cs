/*
 * While the player stays inside this trigger with ladderCheck set, pins the player's x and z to
 * the ladder and keeps its height.
 */
using UnityEngine;

public class Ladder : MonoBehaviour
{
    public Player player;

    void OnTriggerStay(Collider other)
    {

        if (other.CompareTag("Player")&& player.ladderCheck==true)
        {
            Vector3 vector3 = Vector3.zero;
            vector3.x = this.transform.position.x;
            vector3.z = this.transform.position.z;
            vector3.y = player.transform.position.y;
            player.transform.position = vector3;
        }
    }
}

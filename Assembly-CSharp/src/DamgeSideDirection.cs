/*
 * On player entry, sets player.damgeLeft2 from z alone, whatever the player's direction: true when
 * this object's z is at or below the player's.
 */
using UnityEngine;

public class DamgeSideDirection : MonoBehaviour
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

/*
 * Kills the player when it enters this trigger, zeroing and refreshing HP, then starting the death
 * camera coroutine.
 */
using UnityEngine;

public class VeryBottomFailWall : MonoBehaviour
{
    public Player player;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            player.playerHp = 0;
            player.UpdateHp();
            player.deathCam.StartCoroutine("DisAbleScript");
        }
    }
}

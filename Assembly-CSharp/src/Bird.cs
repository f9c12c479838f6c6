using UnityEngine;

/// <summary>
/// A bird that ObjectPool lays on a floor (red, yellow or blue): the player touching it counts once
/// toward the bird achievements, then the bird is gone until a floor lays it again.
/// </summary>
public class Bird : MonoBehaviour
{
    public Player player;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            player.Achivement_Bird_Plus_Player();
            gameObject.SetActive(false);
        }
    }
}

using UnityEngine;

/// <summary>
/// A tutorial box that ObjectPool lays on floors 1-4: the player entering it opens the tutorial's next
/// step once, then the box switches itself off until a floor lays it again.
/// </summary>
public class Tutorial_Box : MonoBehaviour
{
    public Tutorial_Stage1 tutorial_Stage1;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            tutorial_Stage1.Tutorial_Nuber_Check();
            gameObject.SetActive(false);
        }
    }
}

/*
 * Moves the object along local negative x at 10 units/s times a; touching the player deactivates
 * it.
 */
using UnityEngine;

public class CannonBall : MonoBehaviour
{
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt a = 1;

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        transform.Translate(Vector3.left * 10f * Time.deltaTime * a);
    }
}

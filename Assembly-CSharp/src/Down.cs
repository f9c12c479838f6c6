/*
 * Sinks this object at 2 units per second while the player stands in its trigger, down to local y
 * -2.09, and eases it back to its start position after the player leaves.
 */
using UnityEngine;

public class Down : MonoBehaviour
{
    CodeStage.AntiCheat.ObscuredTypes.ObscuredBool playerExit;
    Vector3 Myposition;


    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            if(transform.localPosition.y > -2.09f)
            {
                transform.Translate(new Vector3(0, -2f * Time.deltaTime, 0));
                playerExit = false;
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

    void Start()
    {
        Myposition = transform.position;
    }

    void Update()
    {
        if (playerExit)
        {
            // Each frame closes a Time.deltaTime fraction of the remaining gap, so the return
            // slows as it nears the start.
            if (transform.position != Myposition)
            {
                transform.position = Vector3.Lerp(transform.position, Myposition, Time.deltaTime);
            }
        }
    }
}

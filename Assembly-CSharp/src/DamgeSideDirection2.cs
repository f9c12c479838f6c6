/*
 * Same z side check, plus PoisonZoom on every stay step while poisonCheck stays false.
 */
using UnityEngine;

public class DamgeSideDirection2 : DamgeSideDirection
{
    public DeathCam deathCam;

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player") && !deathCam.poisonCheck)
        {
            deathCam.PoisonZoom();
        }
    }
}

/*
 * When a collider tagged Spear enters this trigger, it waits 4 s and then sets delayCheck on the
 * linked SpearControl, which makes that spear start shrinking.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SpearCheck : MonoBehaviour
{
    public SpearControl spearControl;

    public SpearCheck()
    {

    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(4f);
        spearControl.delayCheck = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Spear"))
        {
            Debug.Log("dsd");
            // Every qualifying entry starts its own timer, so repeated hits each set the flag 4 s
            // after they occur.
            StartCoroutine("Delay");
        }
    }
}

/*
 * Toggles the required Light on and off forever, counting time down with frame deltas between
 * toggles.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour { // Animate flickering (toggling the light on and off)
    private float timer = 0.0f;
    public float time = 0.05f;

    void Start()
    {
        timer = time;
        StartCoroutine("Flicker");
    }

    IEnumerator Flicker ()
    {
        while(true) {
            GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
            do
            {
                // At least one frame passes per toggle; with time 0.05 at 60 fps, that is about
                // three frames.
                timer -= Time.deltaTime;
                yield return null;
            } while(timer > 0);
            timer = time;
        }
    }
}

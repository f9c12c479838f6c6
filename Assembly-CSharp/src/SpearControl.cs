/*
 * Animates a spear's vertical scale. While delayCheck is false, Update grows localScale.y at 5
 * units per second toward 0.88936; while it is true, Update shrinks it at 7 per second toward
 * 0.25. On enable, delayCheck is set, then after time seconds plus 2.5 s the linked Shake runs and
 * delayCheck clears 0.5 s later. A trigger entry by a Spear-tagged collider runs a longer sequence
 * that first waits 3 s before setting the flag. Every coroutine writes delayCheck, so whichever
 * ran last decides the state.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;
using UnityEngine;

public class SpearControl : MonoBehaviour
{

    public ObscuredBool delayCheck;

    public Shake shake;


    public ObscuredFloat time;


    public SpearControl()
    {

    }

    IEnumerator Delay()
    {
        yield return YieldInstructionCache.WaitForSeconds(3f);
        delayCheck = true;
        yield return YieldInstructionCache.WaitForSeconds(2.5f);
        shake.StartCoroutine("ShakeCt");
        yield return YieldInstructionCache.WaitForSeconds(.5f);
        delayCheck = false;
    }

    IEnumerator Delay0()
    {
        yield return YieldInstructionCache.WaitForSeconds(2.5f);
        shake.StartCoroutine("ShakeCt");
        yield return YieldInstructionCache.WaitForSeconds(.5f);
        delayCheck = false;
    }

    IEnumerator Delay_Start()
    {
        delayCheck = true;
        yield return YieldInstructionCache.WaitForSeconds(time);
        StartCoroutine(Delay0());
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Spear"))
        {
            StartCoroutine(Delay());
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (delayCheck != true)
        {
            // The limit is checked before the step, so the scale can pass 0.88936 by up to one
            // frame's growth. For example, at 50 fps one step is 5 × 0.02 = 0.1.
            if (transform.localScale.y < 0.88936f)
            {
                {

                    transform.localScale += new Vector3(0, 5 * Time.deltaTime, 0);

                }
            }

        }

        if (delayCheck == true)
        {
            // The same applies when shrinking, so the scale can drop below 0.25 by one frame's
            // step of 7 × deltaTime.
            if (transform.localScale.y >= 0.25)
                transform.localScale -= new Vector3(0, 7 * Time.deltaTime, 0);
        }


    }

    private void OnEnable()
    {
        // The Shake component is enabled and disabled together with this object.
        shake.enabled = true;
        StartCoroutine(Delay_Start());
    }

    private void OnDisable()
    {
        shake.enabled = false;
    }


}

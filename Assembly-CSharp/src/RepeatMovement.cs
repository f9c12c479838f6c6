/*
 * Moves the object back and forth along its local x at 10 units per second, reversing when a
 * watched coordinate passes left_Limit or right_Limit. Each reversal runs a coroutine that flips a
 * and ramps rotater.sr over about 0.4 s; LeftCheck is held true meanwhile so Update does not start
 * another.
 */
using static Corutin_Optimization;
using System.Collections;
using UnityEngine;


public class RepeatMovement : MonoBehaviour
{
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool LeftCheck;
    public Rotater rotater;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt a = 1;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat left_Limit = -8.5f;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat right_Limit = 8.5f;
    /// <summary>
    /// When true, the limits are checked against local y instead of x; translation stays along
    /// local x either way.
    /// </summary>
    public bool updown;

    IEnumerator LeftRotation()
    {
        a = 0;
        LeftCheck = true;
        // a = -1 turns the negative-x Translate into positive-x motion, away from left_Limit.
        a = -1;
        rotater.sr = 0f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = 300f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = 600f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = 1200f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = 1500;
        LeftCheck = false;
    }

    /// <summary>
    /// Mirror of LeftRotation: a = 1 restores negative-x motion and sr ramps to -1500.
    /// </summary>
    IEnumerator RightRotation()
    {
        a = 0;
        LeftCheck = true;
        a = 1;
        rotater.sr = 0f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = -300f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = -600f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = -1200f;
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        rotater.sr = -1500f;
        LeftCheck = false;
    }

    void Update()
    {
        if (!updown)
        {
            if (transform.localPosition.x < left_Limit)
            {
                if (!LeftCheck)
                {
                    StartCoroutine("LeftRotation");    
                }  
            }
            else if (transform.localPosition.x > right_Limit)
            {
                if (!LeftCheck)
                {
                    StartCoroutine("RightRotation");
                }
            }
        }
        else
        {
            if (transform.localPosition.y < left_Limit)
            {
                if (!LeftCheck)
                {
                    StartCoroutine("LeftRotation");
                }
            }
            else if (transform.localPosition.y > right_Limit)
            {
                if (!LeftCheck)
                {
                    StartCoroutine("RightRotation");
                }
            }
        }
        transform.Translate((new Vector3(-1, 0, 0)) * 10f * Time.deltaTime * a);
    }

    void OnEnable()
    {
        // Deactivating the GameObject stops running coroutines, which could leave LeftCheck true;
        // resetting it here lets reversals start again.
        LeftCheck = false;
    }
}

/*
 * Each time the component is enabled, it turns the light's yaw down one degree every 0.03 seconds
 * for 180 steps, which takes about 5.4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;

public class RotateLight : MonoBehaviour
{
    public ObscuredFloat rotateAmount;
    IEnumerator RotateLight1()
    {
        for (int i = 0; i<180; i++)
        {
            rotateAmount -= 1.0f;
            yield return YieldInstructionCache.WaitForSeconds(0.03f);
            // The yaw is offset by -38.4, so a rotateAmount of 180 gives 141.6 and 0 gives 321.6.
            transform.rotation = Quaternion.Euler(39.56f, rotateAmount-38.4f, 0);
        }
    }
    void OnEnable()
    {
        StartCoroutine(RotateLight1());
    }
}

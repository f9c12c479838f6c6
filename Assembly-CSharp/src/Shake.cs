/*
 * ShakeCt moves the transform through six small local translations, waiting 0.1 s between them
 * using cached wait objects. The x offsets and the y offsets each sum to zero, so the object ends
 * where it began. SpearControl starts it by name.
 */
using System.Collections;
using static Corutin_Optimization;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Shake : MonoBehaviour
{

    public Shake()
    {

    }

    IEnumerator ShakeCt()
    {
        // Changing any single step breaks the zero sum and leaves the object displaced after each
        // shake.
        transform.Translate(new Vector3(0.02f, 0.01f, 0));
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        transform.Translate(new Vector3(-0.01f, -0.02f, 0));
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        transform.Translate(new Vector3(0.01f, 0.02f, 0));
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        transform.Translate(new Vector3(-0.02f, -0.04f, 0));
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        transform.Translate(new Vector3(0.01f, 0.02f, 0));
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        transform.Translate(new Vector3(-0.01f, 0.01f, 0));
    }

}

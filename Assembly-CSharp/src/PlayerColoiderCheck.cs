/*
 * On any trigger entry, stops scene2 movement, lets the image catch raycasts, switches from cam2
 * to cam3 and hides rightLeftAroow, then shows arrow after 0.6 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerColoiderCheck : MonoBehaviour
{
    public Camera cam2;
    public Camera cam3;
    public GameObject rightLeftAroow;
    public Scene2 scene2;
    public Image image;
    public GameObject arrow;
    IEnumerator ColliderCo()
    {
        scene2.StopMove();
        image.raycastTarget = true;
        cam2.gameObject.SetActive(false);
        cam3.gameObject.SetActive(true);
        rightLeftAroow.SetActive(false);
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.6f);
        arrow.SetActive(true);
    }
    
    void OnTriggerEnter(Collider other)
    {
        // other is not checked, so every trigger entry starts another run.
        StartCoroutine(ColliderCo());
    }
}

/*
 * Plays an opening cutscene in which Start runs a timed first animation and a slow camera turn
 * side by side. The first animation plays a sound, triggers a pick-up after two seconds and sets
 * the shared hopCheck flag ten seconds after that. CameraChage and BirdHop are public entry points
 * that each start their own coroutine. BirdHopCo keeps the bird pinned relative to parentObject
 * until hopCheck turns true, so that loop can only end once Firstanimation has finished.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;
using UnityEngine;

public class MainControler : MonoBehaviour
{
    /// <summary>
    /// Starts false and is set true only by Firstanimation, about 12 seconds after Start; it ends
    /// the pinning loop in BirdHopCo.
    /// </summary>
    ObscuredBool hopCheck;

    public Animator animator;
    public GameObject cameratr;

    public Camera camera1;
    public Camera camera2;

    public GameObject skeleton;

    public AudioSource footStep;
    public AudioSource firstSound;
    public AudioSource tensionSound;

    public Animator birdAnimator2;
    public GameObject parentObject;





    IEnumerator Firstanimation()
    {

        firstSound.Play();
        yield return YieldInstructionCache.WaitForSeconds(2);
        animator.SetTrigger("PickUp");
        yield return YieldInstructionCache.WaitForSeconds(10);
        hopCheck = true;




    }
    IEnumerator CameraChageCo()
    {
        camera1.gameObject.SetActive(false);
     
        animator.applyRootMotion = false;

        // Root motion is switched off just above, so the animator does not pull the transform away
        // from this fixed height.
        this.transform.position = new Vector3(transform.position.x, -0.878f, transform.position.z);
        camera2.gameObject.SetActive(true);
        yield return YieldInstructionCache.WaitForSeconds(1);
     



        skeleton.SetActive(true);

        footStep.Play();
        tensionSound.Play();



    }
    public void CameraChage()
    {
        StartCoroutine(CameraChageCo());

    }


    
    IEnumerator BirdHopCo()
    {
        birdAnimator2.SetTrigger("Hop");
        yield return YieldInstructionCache.WaitForSeconds(0.8f);
        birdAnimator2.SetTrigger("Hop");
        yield return YieldInstructionCache.WaitForSeconds(0.5f);
        birdAnimator2.applyRootMotion = false;
        birdAnimator2.SetTrigger("HopOut");
        birdAnimator2.transform.Translate(.05f, 0f, 0f);
        // Each frame keeps the bird's x, puts y 0.03 above parentObject and fixes z at -0.83. If
        // BirdHop runs after hopCheck is already true, this loop is skipped.
        while (!hopCheck)
        {
            birdAnimator2.transform.position = new Vector3(birdAnimator2.transform.position.x, parentObject.transform.position.y + 0.03f, -0.83f);
            yield return null;
        }

    }

    public void BirdHop() 
    {
        StartCoroutine(BirdHopCo());
    }


    IEnumerator CameraMovement()
    {
        // Compares the y component of the rotation quaternion, not an angle in degrees. If it
        // starts at or below 0.979, the rig never turns.
        while (cameratr.transform.rotation.y > 0.979f)
        {
            cameratr.transform.Rotate(0, 0.8f * Time.deltaTime, 0);
            yield return null;

        }
    }

    







    void Start()
    {
        StartCoroutine(Firstanimation());
        StartCoroutine(CameraMovement());






    }

}

/*
 * Runs a scripted scene in which Start sets walk and fly triggers and animator speeds, then runs
 * Move for the character and Move2 for the bird in parallel. Move walks until world z drops below
 * 1.3, jumps to a set point and swaps camera2 for camera3. It then walks diagonally until x
 * reaches -0.5, swaps to camera4, plays the look-back and starts BiggerEyes. After that it shows
 * the fade object and calls gameManager.MoveScene1_2. Move2 flies the bird until it reaches height
 * 1.63 and then deactivates it.
 */
using System.Collections;
using System.Collections.Generic;
using static Corutin_Optimization;
using UnityEngine;

public class MainControler2 : MonoBehaviour
{
    public Animator animator;

    public Camera camera2;
    public Camera camera3; 
    public Camera camera4; 

    public Animator mainAnimator;
    public Animator birdAnimator;

    public GameObject fadeimage;

    public GameObject chrEye;
    public GameObject chrEyebrows;

    public GameManager gameManager;  



    private IEnumerator Move()
    {
       // Translate moves along local z, so this loop ends only if local forward points toward
       // decreasing world z.
       while(transform.position.z >= 1.3)
        {
            transform.Translate(new Vector3(0, 0, 1*Time.deltaTime));
            yield return null;

        }

        yield return YieldInstructionCache.WaitForSeconds(1.7f);
        camera2.gameObject.SetActive(false);

        this.transform.position = new Vector3(0.322f, -0.685f,-1.431f);
        animator.SetTrigger("Walk");
        camera3.gameObject.SetActive(true);

       while (transform.position.x > -0.5)
        {
            // Moves per second 0.8 on local x, -0.12 on y and -0.5 on z, and stops once world x is
            // at or below -0.5.
            transform.Translate(new Vector3(0.8f * Time.deltaTime, -0.12f * Time.deltaTime, -0.5f * Time.deltaTime));
            yield return null;
        }
        yield return YieldInstructionCache.WaitForSeconds(0.4f);
        camera3.gameObject.SetActive(false);
        camera4.gameObject.SetActive(true);
        mainAnimator.SetTrigger("LookBack");
        // BiggerEyes runs alongside the rest of Move. The fade appears 0.6 s after this line and
        // the scene call follows 2 s later, 2.6 s in total.
        StartCoroutine("BiggerEyes");
        mainAnimator.speed = 2.5f;
        

        yield return YieldInstructionCache.WaitForSeconds(0.6f);
        fadeimage.SetActive(true);
        yield return YieldInstructionCache.WaitForSeconds(2);
        gameManager.MoveScene1_2();
    }

    private IEnumerator Move2()
    {
        // Moves 2 units per second on both local x and y until world y reaches 1.63.
        while (birdAnimator.transform.position.y < 1.63f)
        {
            birdAnimator.transform.Translate(new Vector3(2 * Time.deltaTime, 2 * Time.deltaTime, 0));
            yield return null;

        }
        birdAnimator.gameObject.SetActive(false);
    }


    private IEnumerator BiggerEyes() 
        {
        yield return YieldInstructionCache.WaitForSeconds(0.3f);
        // Eye y scale grows by 3 per second until it reaches 1.2, so from 0.9 it takes about 0.1
        // s. The eyebrows rise 0.06 per second at the same time.
        while (chrEye.gameObject.transform.localScale.y < 1.2)
        {
            chrEye.gameObject.transform.localScale += new Vector3(0 ,3* Time.deltaTime,0 );
            chrEyebrows.gameObject.transform.Translate(new Vector3(0, 0.06f* Time.deltaTime, 0));
            yield return null;
        }
    }




    // Start is called before the first frame update
    void Start()
    {
        
        animator.SetTrigger("Walk");
        // Slow speed for the opening walk, which Move later raises to 2.5 for the look-back.
        mainAnimator.speed = 0.4f;
        animator.speed = 0.9f;
        StartCoroutine("Move");
        birdAnimator.SetTrigger("Fly");
        StartCoroutine("Move2");

        
    }

    
   
}

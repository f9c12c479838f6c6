using UnityEngine;

public class Npc : MonoBehaviour
{
    public Animator animator;
    //true=구조완료 false=구조미완료
    public bool rescueCheck;

    public Rock rock;
    public Rock rock2;

    /// <summary>
    /// Runs on every enable: plays the waving trigger before rescue or the revival trigger after
    /// it, then reactivates both rocks whichever branch ran.
    /// </summary>
    void OnEnable()
    {
        if(rescueCheck == false)
        {
            animator.SetTrigger("Wave");            
        }
        else
        {
            animator.SetTrigger("Revival2");            
        }
        rock.gameObject.SetActive(true);        
        rock2.gameObject.SetActive(true);    
    }

    /// <summary>
    /// Re-fires the waving trigger only while unrescued; does nothing after rescue.
    /// </summary>
    public void StartWaveAnim()
    {
        if(rescueCheck == false)
        {
            animator.SetTrigger("Wave");         
        }
    }
}

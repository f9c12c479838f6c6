/*
 * Sets the player model's facing and Animator parameters each frame from the state of player. On a
 * ladder, it faces the model by direction and sets the climb speed from vertical input. Off the
 * ladder, it resets the speed and the local ladderCheck. While alive and not cleared, it turns the
 * model by direction and horizontal input and updates Jump and Speed. The stage-clear and death
 * blocks run last, so they override what came before.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerControler : MonoBehaviour
{
    public Animator animator;
    public Player player;
    /// <summary>
    /// Local flag, separate from player.ladderCheck: FadeWait sets it true, and it is reset to
    /// false whenever the player leaves the ladder.
    /// </summary>
    public ObscuredBool ladderCheck;
    /// <summary>
    /// When true, the normal-movement facing switch is skipped, so the model keeps its last
    /// rotation.
    /// </summary>
    public ObscuredBool rock_Check;
    public void Anim_Die()
    {
        // Root motion is turned on so the death clip's movement is applied to the transform.
        animator.applyRootMotion = true;
        animator.SetTrigger("Die");
    }

    /// <summary>
    /// Plays the climb at double speed for 0.12 seconds before setting ladderCheck, so the idle
    /// freeze below only takes effect after that.
    /// </summary>
    IEnumerator FadeWait()
    {
        animator.speed = 2f;
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.12f);
        ladderCheck = true;
    }
    // Update is called once per frame
    void Update()
    {
        if(player.ladderCheck)
        {
            // Ladder facing: direction 1 to 4 gives yaw 0, 270, 180 or 90; any other value leaves
            // rotation as it was.
            switch((int)player.direction)
            {
                case 1:
                    transform.rotation = Quaternion.Euler(0f, 0f, 0f); // 숫자변경으로 캐릭터 회전 용이
                    break;
                case 2:
                    transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                    break;
                case 3:
                    transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                    break;
                case 4:
                    transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    break;
            }

            if(!ladderCheck)
            {
                StartCoroutine(FadeWait());
            }
            
            animator.SetBool("ladder", true);

            // A 0.3 dead zone on v. For example, v = 0.5 climbs at 1.5, and v = 0.2 freezes the
            // climb at speed 0 once ladderCheck is set; before that, the speed of 2 from FadeWait
            // stays.
            if(player.v > 0.3f || player.v < -0.3f)
            {
                animator.speed = 1.5f;
            }
            else if (ladderCheck)
            {
                animator.speed = 0f;
            }
        }

        else if(!player.ladderCheck)
        {
            animator.SetBool("ladder", false);
            animator.speed = 1f;
            ladderCheck = false;
        }

        // Negative HP also passes this != 0 test; only the last block clears the parameters in
        // that case.
        if(player.playerHp != 0 && !player.stageClearCheck)
        {
            
            if(!rock_Check)
            {
                // Each direction has a yaw for h == 0 and turns 90 degrees either way for h below
                // or above 0. For example, direction 1 gives 180, 270 and 90. Every branch needs
                // the player off the ladder.
                switch((int)player.direction)
                {
                    case 1:
                        if(player.h == 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 180f, 0f); // 숫자변경으로 캐릭터 회전 용이
                        }
                        else if(player.h < 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                        }
                        else if(player.h > 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                        }
                        break;
                    case 2:
                        if(player.h == 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                        }
                        else if(player.h < 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                        }
                        else if(player.h > 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                        }
                        break;
                    case 3:
                        if(player.h == 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                        }
                        else if(player.h < 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                        }
                        else if(player.h > 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                        }
                        break;
                    case 4:
                        if(player.h == 0 && !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                        }
                        else if(player.h < 0 &&  !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                        }
                        else if(player.h > 0 &&  !player.ladderCheck)
                        {
                            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                        }
                        break;
                }
            }
            

                // Jump plays only while airborne, not in DownCheck and not climbing.
                if (!player.controller.isGrounded && !player.DownCheck && !player.ladderCheck)
                {
                    animator.SetBool("Jump", true);
                }
                else
                {
                    animator.SetBool("Jump", false);
                }
            animator.SetFloat("Speed", player.h);
        }
        else
        {
            animator.SetBool("Jump", false);
           

        }

        // Faces the model with the same h == 0 yaw table and zeroes Speed, which overwrites the
        // value written above this frame.
        if(player.stageClearCheck)
        {
            switch((int)player.direction)
            {
                case 1:
                    transform.rotation = Quaternion.Euler(0f, 180f, 0f); // 숫자변경으로 캐릭터 회전 용이
                    break;
                case 2:
                    transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    break;
                case 3:
                    transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                    break;
                case 4:
                    transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                    break;
            }
            animator.SetFloat("Speed", 0f);
        }

        // Runs last, so at zero or negative HP these resets win over anything set earlier in the
        // frame.
        if(player.playerHp <= 0)
        {
            animator.SetBool("ladder", false);
            animator.SetBool("Jump", false);
            animator.SetFloat("Speed", 0f);
        }

        
    }
}

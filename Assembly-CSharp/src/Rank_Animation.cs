/*
 * Fires the revival trigger on three animators every four seconds, for as long as the coroutine
 * started in OnEnable keeps running. Three parallel sets of character object references come after
 * the animators: the plain and _2 sets are hidden from the Inspector, and the _3 set is shown
 * there for assignment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

public class Rank_Animation : MonoBehaviour
{
    IEnumerator RepeatAnimataion()
    {
        while(true)
        {
            // All three animators get the trigger in the same frame, so they restart together.
            animator.SetTrigger("revival");
            animator2.SetTrigger("revival");
            animator3.SetTrigger("revival");
            // The wait comes after the triggers, so the first revival fires on the frame the
            // object is enabled.
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(4f);
        }
            
     }
    void OnEnable()
    {
        StartCoroutine(RepeatAnimataion());
    }

    public Animator animator;
    public Animator animator2;
    public Animator animator3;
    /// <summary>
    /// HideInInspector only hides the field in the editor; the field stays public and serialized,
    /// so code can still set it.
    /// </summary>
    [HideInInspector] public GameObject black_knight;
    [HideInInspector] public GameObject white_knight;
    [HideInInspector] public GameObject king_knight;
    [HideInInspector] public GameObject king_women_knigh;
    [HideInInspector] public GameObject king_Sentry;
    [HideInInspector] public GameObject skeleton_king;
    [HideInInspector] public GameObject skeleton_knight;
    [HideInInspector] public GameObject skeleton_Sentry;
    [HideInInspector] public GameObject grand;
    [HideInInspector] public GameObject skeleton;
    [HideInInspector] public GameObject merry;
    [HideInInspector] public GameObject duver;
    [HideInInspector] public GameObject durabel;
    [HideInInspector] public GameObject king;
    [HideInInspector] public GameObject queen;
    [HideInInspector] public GameObject princess;

    /// <summary>
    /// Second set, with the _2 suffix, also hidden from the Inspector.
    /// </summary>
    [HideInInspector] public GameObject black_knight_2;
    [HideInInspector] public GameObject white_knight_2;
    [HideInInspector] public GameObject king_knight_2;
    [HideInInspector] public GameObject king_women_knigh_2;
    [HideInInspector] public GameObject king_Sentry_2;
    [HideInInspector] public GameObject skeleton_king_2;
    [HideInInspector] public GameObject skeleton_knight_2;
    [HideInInspector] public GameObject skeleton_Sentry_2;
    [HideInInspector] public GameObject grand_2;
    [HideInInspector] public GameObject skeleton_2;
    [HideInInspector] public GameObject merry_2;
    [HideInInspector] public GameObject duver_2;
    [HideInInspector] public GameObject durabel_2;
    [HideInInspector] public GameObject king_2;
    [HideInInspector] public GameObject queen_2;
    [HideInInspector] public GameObject princess_2;

    /// <summary>
    /// Third set, visible in the Inspector.
    /// </summary>
    public GameObject black_knight_3;
    public GameObject white_knight_3;
    public GameObject king_knight_3;
    public GameObject king_women_knigh_3;
    public GameObject king_Sentry_3;
    public GameObject skeleton_king_3;
    public GameObject skeleton_knight_3;
    public GameObject skeleton_Sentry_3;
    public GameObject grand_3;
    public GameObject skeleton_3;
    public GameObject merry_3;
    public GameObject duver_3;
    public GameObject durabel_3;
    public GameObject king_3;
    public GameObject queen_3;
    public GameObject princess_3;


}

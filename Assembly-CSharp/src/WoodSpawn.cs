/*
 * Repeats a 5 second cycle: after 1.7 s the sand effect plays, after 1.3 s more the wood reappears
 * at this spawner's position and rotation, then 2 s pass. OnEnable restarts the cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WoodSpawn : MonoBehaviour
{
    public TopToBottom wood;
    public Rigidbody rb;
    public ParticleSystem sand;

    IEnumerator Spawn() {
        while (true) {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.7f);
            sand.Play();
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.3f);
            wood.gameObject.SetActive(true);

            // Sets the rigidbody kinematic and then non-kinematic again, in that order, before the
            // wood is moved.
            rb.isKinematic = true;
            rb.isKinematic = false;

            wood.transform.position = this.transform.position;
            wood.transform.rotation = this.transform.rotation;
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2f);
        }
    }
    private void OnEnable()
    {
        StopCoroutine(Spawn());
        StartCoroutine(Spawn());
        wood.transform.position = transform.position;
    }
}

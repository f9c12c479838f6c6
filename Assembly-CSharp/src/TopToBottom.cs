/*
 * Hides its own object when a collider tagged Player enters its trigger.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class TopToBottom : MonoBehaviour
{
    public ObscuredBool check = false;

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player"))
        {
            this.gameObject.SetActive(false);
        }
    }
}

/*
 * When the player enters this trigger, it hides the poison object if one is set and revives the
 * NPC unless this is the ending. It then starts the quest stage's chat and turns itself off, so it
 * fires only once.
 */
using UnityEngine;

public class Rock : MonoBehaviour
{
    public GameObject poison;
    public Npc npc;
    public Quest_Stage quest_Stage;
    public bool ending;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            if (poison != null)
            {
                poison.SetActive(false);
            }
            if (!ending)
            {
                npc.rescueCheck = true;
                npc.animator.SetTrigger("Revival2");
            }
            quest_Stage.enabled = true;
            quest_Stage.Chat_Start();
            gameObject.SetActive(false);
        }
    }
}

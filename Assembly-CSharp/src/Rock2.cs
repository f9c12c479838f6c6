/*
 * A trigger that runs once: an NPC entering sets direction to 2 and shows floor2, while the Player
 * entering starts Chat_Start3 and, unless check5 is set, Scene5.
 */
using UnityEngine;

public class Rock2 : MonoBehaviour
{
    public Player npc_player;
    public GameObject floor2;
    public Quest_Stage quest_Stage;
    public Scene1_Ending scene1_Ending;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("NPC"))
        {
            npc_player.j = false;
            floor2.SetActive(true);
            npc_player.direction = 2;
            // Deactivating itself ends further trigger callbacks, so the rock reacts at most once
            // until re-enabled.
            this.gameObject.SetActive(false);

        }

        if (other.CompareTag("Player"))
        {
            quest_Stage.Chat_Start3();
            if (!(bool)scene1_Ending.check5)
            {
                scene1_Ending.Scene5();
            }
            this.gameObject.SetActive(false);
        }
    }


}

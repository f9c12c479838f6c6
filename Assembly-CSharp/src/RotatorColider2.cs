/*
 * Same floor change as the first collider, but it sets direction 3 and snaps the player's local Z
 * to 10.501. It increments both floor counters, recycles the pooled floor with a rotation reset, a
 * pool advance and a 9.77 unit lift, and then raises the wall.
 */
using UnityEngine;

public class RotatorColider2 : MonoBehaviour
{
    public Player player;
    public RotateLight rotateLight;
    public GameObject yellow_Brick;
    public GameObject wall;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))//<= 플레이어가 콜라이더 통과하면 플레이어가 세번째 층에서 네번째 층으로 이동하게, 첫번째 층에 있는 배경이 회전하게 
        {
            // Check_Floor sees the counters before they are incremented; Setting_Floor_Update sees
            // them after.
            player.Check_Floor();
            player.myFloor += 1;
            player.direction = 3;//1-3, 2-1, 3-2, 4-4
            player.myfloor_int += 1;
            player.Setting_Floor_Update();

            ObjectPool.objectPool.floor_1.transform.rotation = Quaternion.Euler(0, 0, 0);
            ObjectPool.objectPool.Next();
            ObjectPool.objectPool.floor_1.transform.Translate(new Vector3(0, 9.77f, 0));
            // The brick is lifted 19.346533 units only when the incremented myFloor is above 3.
            if (player.myFloor > 3)
            {
                yellow_Brick.transform.localPosition = new Vector3(yellow_Brick.transform.localPosition.x, yellow_Brick.transform.localPosition.y + 19.346533f, yellow_Brick.transform.localPosition.z);
            }
            player.Wall_Up();
            player.transform.localPosition = new Vector3(player.transform.localPosition.x, player.transform.localPosition.y, 10.501f);
        }
    }

}

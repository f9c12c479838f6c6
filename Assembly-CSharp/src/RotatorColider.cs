/*
 * When the player passes this trigger, it moves them up one floor. It increments myFloor and
 * myfloor_int, sets direction 2, and recycles the pooled floor: it resets the floor's rotation,
 * advances the pool and lifts the floor 9.77 units. It then raises the wall and snaps the player's
 * local X to 10.516.
 */
using UnityEngine;

public class RotatorColider : MonoBehaviour
{
    public Player player;
    public GameObject yellow_Brick;
    public GameObject wall;
    void OnTriggerEnter(Collider other)
    { 
        if (other.CompareTag("Player"))//<= 플레이어가 콜라이더 통과하면 플레이어가 첫번째 층에서 두번째 층으로 이동하게, 첫번째 층에 있는 배경이 회전하게 
        {
            // Check_Floor runs before the counters change and Setting_Floor_Update runs after, so
            // each call sees different floor values.
            player.Check_Floor();
            player.myFloor += 1;
            player.direction = 2;//1-3, 2-1, 3-2, 4-4
            player.myfloor_int += 1;
            player.Setting_Floor_Update();
            ObjectPool.objectPool.floor_1.transform.rotation = Quaternion.Euler(0, 0, 0);
            ObjectPool.objectPool.Next();
            ObjectPool.objectPool.floor_1.transform.Translate(new Vector3(0, 9.77f, 0));
            if(player.myFloor > 3)
            {
                // Adds 19.346533 to the brick's local Y once the new myFloor exceeds 3; for
                // example, entering on floor 3 and reaching 4 triggers it.
                yellow_Brick.transform.localPosition = new Vector3(yellow_Brick.transform.localPosition.x, yellow_Brick.transform.localPosition.y + 19.346533f, yellow_Brick.transform.localPosition.z);
            }
            player.Wall_Up();
            player.transform.localPosition = new Vector3(10.516f, player.transform.localPosition.y, player.transform.localPosition.z);
        }
    }
}

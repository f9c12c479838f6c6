/*
 * Another floor-change trigger: it sets direction 4, increments myFloor and myfloor_int, and
 * recycles the pooled floor by resetting its rotation, advancing the pool and lifting it 9.77
 * units. It then raises the wall and snaps the player's local X to -10.516.
 */
using UnityEngine;

public class RotatorColider3 : MonoBehaviour
{
    public Player player;
    public GameObject yellow_Brick;
    public GameObject wall;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))//<= 플레이어가 콜라이더 통과하면 플레이어가 두번째 층에서 세번째 층으로 이동하게, 첫번째 층에 있는 배경이 회전하게변경
        {
            player.Check_Floor();
            player.direction = 4;//1-3, 2-1, 3-2, 4-4
            player.myFloor += 1;
            player.myfloor_int += 1;
            player.Setting_Floor_Update();
            ObjectPool.objectPool.floor_1.transform.rotation = Quaternion.Euler(0, 0, 0);
            ObjectPool.objectPool.Next();
            ObjectPool.objectPool.floor_1.transform.Translate(new Vector3(0, 9.77f, 0));
            // This trigger raises the brick only when myFloor exceeds 4, one floor later than the
            // > 3 check in the first two colliders; for example, reaching floor 4 leaves the brick
            // in place.
            if (player.myFloor > 4)
            {
                yellow_Brick.transform.localPosition = new Vector3(yellow_Brick.transform.localPosition.x, yellow_Brick.transform.localPosition.y + 19.346533f, yellow_Brick.transform.localPosition.z);
            }
            player.Wall_Up();
            player.transform.localPosition = new Vector3(-10.516f, player.transform.localPosition.y, player.transform.localPosition.z);
        }
    }
}

using UnityEngine;

//미니게임 카메라와 플레이어 붙이기용
public class Camera_Rock_Tracking : MonoBehaviour
{
    public GameObject rock; //미니게임 탠갠
    public Player player;

    private void Update()
    {
        // Only x and y follow the rock. Keeping z fixed keeps the camera at a constant depth.
        transform.localPosition = new Vector3(rock.transform.localPosition.x, rock.transform.localPosition.y, -17.51652f); //탠갠 따라감
    }
}

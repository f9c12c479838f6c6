/*
 * Lays out floors 15 to 18 by moving pooled scene objects into place. Each Floor_ method works in
 * the same order: floors 15 to 17 first call Set_Star and place star, then the three birds are
 * reparented, the per-kind counts are assigned, Next_Floor is called, and only after that are
 * local positions, world rotations and local scales written into n_brick, f_brick, upDown, posion,
 * soward, ladder and wood by index. In every method, the indices written run from 0 to exactly
 * count minus one for each kind, so a count and its placement block must be edited together. Any
 * transform property a floor does not write keeps the value it had before the method ran.
 */
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
	/// <summary>
	/// Builds floor 15, the only floor here with eleven f_brick pieces and five ladders, with all
	/// three birds reparented to floor_1.
	/// </summary>
	private void Floor_15()
    {
        // Set_Star runs first, so the position written on the next line is the last one this
        // method applies to star.
        Set_Star();
        star.transform.localPosition = new Vector3 (2.97f, 13.78f , -10.40f);
        // SetParent with one argument keeps each bird's world pose, and the localPosition writes
        // after Next_Floor then replace it relative to floor_1.
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // For example, n_brick_count 6 matches the placements of n_brick[0] to n_brick[5] below.
        // Raising a count without adding a placement leaves that element's transform unwritten by
        // this method.
        n_brick_count = 6;//벽 돌
        f_brick_count=11;//퀴하 돌
        updown_count = 1;//위아래 벽
        ladder_count=5;//사다리
        soward_count=3;//가시
        posion_count=2;//독
        wood_count=3;//나무
        // Next_Floor is called only after all seven counts are set, and every bird and piece
        // transform is written after it returns.
        Next_Floor();
        blue_Bird.transform.localPosition = new Vector3 (2.67f, 7.31f , -10.44f);
        // rotation is the world-space rotation, unlike the local positions, so these Euler angles
        // are not combined with floor_1's rotation.
        blue_Bird.transform.rotation = Quaternion.Euler(5.495f,131.315f,0);
        red_Bird.transform.localPosition = new Vector3 (-8.589545f, 3f , -10.22712f);
        red_Bird.transform.rotation= Quaternion.Euler(10.953f,134.793f,0);
        yellow_Bird.transform.localPosition = new Vector3 (1.07f, -1.41f , -10.26999f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f,233.124f,0);
        n_brick[0].transform.localPosition = new Vector3 (-3.15f, -1.6011f , -10.67f);
        n_brick[0].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[0].transform.localScale = new Vector3 (1.31112f, 0.5371888f , 1f);
        n_brick[1].transform.localPosition = new Vector3 (4.0583f, -1.44f , -10.67f);
        n_brick[1].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[1].transform.localScale = new Vector3 (1.507788f, 0.4816175f , 1f);
        n_brick[2].transform.localPosition = new Vector3 (7.26f, -0.69f , -10.67f);
        n_brick[2].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[2].transform.localScale = new Vector3 (1.31112f, 0.74095f , 1f);
        n_brick[3].transform.localPosition = new Vector3 (-0.329113f, 2.187859f , -10.67f);
        // n_brick[3] is the only normal brick on this floor turned about z, by -5.687 degrees.
        n_brick[3].transform.rotation= Quaternion.Euler(0f,0f,-5.687f);
        n_brick[3].transform.localScale = new Vector3 (0.85002f, 0.41164f , 1f);
        n_brick[4].transform.localPosition = new Vector3 (-2.9622f, 7.100002f , -10.67f);
        n_brick[4].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[4].transform.localScale = new Vector3 (0.3880611f, 0.41164f , 1f);
        n_brick[5].transform.localPosition = new Vector3 (2.9f, 12.93f, -10.67f);
        n_brick[5].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[5].transform.localScale = new Vector3 (0.38806f, 0.41164f , 1f);
        f_brick[0].transform.localPosition = new Vector3 (-5.360001f, 5.863865f , -10.66773f);
        // The -7.287 x tilt with a 180 z flip recurs on f_brick[0], [6] and [7], which also share
        // y scale 0.41164 and an x scale of about 1.4344.
        f_brick[0].transform.rotation= Quaternion.Euler(-7.287f,0f,180f);
        f_brick[0].transform.localScale = new Vector3 (1.434392f, 0.41164f, 1f);
        f_brick[1].transform.localPosition = new Vector3 (6.4095f, 2.42f, -10.67f);
        // -203.443 degrees about z is the same orientation as 156.557 (-203.443 + 360).
        f_brick[1].transform.rotation= Quaternion.Euler(0,0,-203.443f);
        f_brick[1].transform.localScale = new Vector3 (1f, 0.3867826f, 1f);
        f_brick[2].transform.localPosition = new Vector3 (-6.8f, -1.76f, -10.67f);
        // -179.997 is 0.003 degrees short of f_brick[3]'s -180, so the two are flipped almost
        // identically.
        f_brick[2].transform.rotation= Quaternion.Euler(0,0,-179.997f);
        f_brick[2].transform.localScale = new Vector3 (2.583842f, 0.6714877f, 1f);
        f_brick[3].transform.localPosition = new Vector3 (-5.477501f, 1.660454f, -10.67f);
        f_brick[3].transform.rotation= Quaternion.Euler(0,0,-180f);
        f_brick[3].transform.localScale = new Vector3 (0.8500195f, 0.41164f, 1f);
        f_brick[4].transform.localPosition = new Vector3 (2.62f, 2.26f, -10.67f);
        f_brick[4].transform.rotation= Quaternion.Euler(0,0,0);
        f_brick[4].transform.localScale = new Vector3 (0.85002f, 0.41164f, 1f);
        f_brick[5].transform.localPosition = new Vector3 (3.0343f, 7.0699f, -10.67f);
        f_brick[5].transform.rotation= Quaternion.Euler(0,0,-180.835f);
        f_brick[5].transform.localScale = new Vector3 (0.4653884f, 0.4726852f, 1f);
        f_brick[6].transform.localPosition = new Vector3 (0.1f, 6.22f , -10.66773f);
        f_brick[6].transform.rotation= Quaternion.Euler(-7.287f,0,180f);
        f_brick[6].transform.localScale = new Vector3 (1.43439f, 0.41164f , 1f);
        f_brick[7].transform.localPosition = new Vector3 (5.74f, 5.863865f , -10.66773f);
        f_brick[7].transform.rotation= Quaternion.Euler(-7.287f,0f,180f);
        f_brick[7].transform.localScale = new Vector3 (1.43439f, 0.41164f , 1f);
        f_brick[8].transform.localPosition = new Vector3 (8.0304f, 6.67f, -10.67f);
        f_brick[8].transform.rotation= Quaternion.Euler(0,0,-89.969f);
        f_brick[8].transform.localScale = new Vector3 (0.7100327f, 0.493968f, 1f);
        // The integer 1 converts implicitly to float for y.
        f_brick[9].transform.localPosition = new Vector3 (9.41f, 1, -10.67f);
        f_brick[9].transform.rotation= Quaternion.Euler(0,0,180f);
        f_brick[9].transform.localScale = new Vector3 (0.9760575f, 0.41164f, 1f);
        f_brick[10].transform.localPosition = new Vector3 (0.26f, -1.7098f, -10.67f);
        f_brick[10].transform.rotation=Quaternion.Euler(0,0,0);
        f_brick[10].transform.localScale = new Vector3 (1.31112f, 0.5371888f, 1f);
        // No up[].downCheck is written on this floor, so the flag on up[0] keeps its prior value.
        upDown[0].transform.localPosition = new Vector3 (-8.63f, 2.55f, -10.65925f);
        upDown[0].transform.rotation= Quaternion.Euler(0,0,0);
        upDown[0].transform.localScale = new Vector3 (0.8875f, 1, 1f);
        // Only positions are written for posion pieces here, so their rotation and scale stay as
        // they were before this call.
        posion[0].transform.localPosition = new Vector3 (-2.86f, -1.31f, -10.27f);
        posion[1].transform.localPosition = new Vector3 (7.96f, -0.27f , -10.27f);
        // soward[0] gets no rotation here and keeps its earlier one, while soward[1] is turned
        // 89.979 degrees and soward[2] 13.367.
        soward[0].transform.localPosition = new Vector3 (4.58f, -1.16f, -10.27f);
        soward[1].transform.localPosition = new Vector3 (-6.98f, 5.95f, -10.27f);
        soward[1].transform.rotation= Quaternion.Euler(0,0,89.979f);
        soward[2].transform.localPosition = new Vector3 (4.227057f, -1.21f, -10.27f);
        soward[2].transform.rotation= Quaternion.Euler(0,0,13.367f);
        // Ladders keep their existing rotation and scale and all sit at z -10.15, so only x and y
        // differ between them.
        ladder[0].transform.localPosition = new Vector3 (-2.88f, 5.37f, -10.15f);
        ladder[1].transform.localPosition = new Vector3 (0.06f, 13.56f, -10.15f);
        ladder[2].transform.localPosition = new Vector3 (2.98f, 11.2f, -10.15f);
        ladder[3].transform.localPosition = new Vector3 (5.17f, 15.42f, -10.15f);
        ladder[4].transform.localPosition = new Vector3 (7.68f, 17.33f, -10.15f);
        // The wood pieces sit at y 27.36 to 31.05, above every other piece on this floor, whose
        // highest is ladder[4] at 17.33.
        wood[0].transform.localPosition = new Vector3 (-1.7f, 31.05f, -10.57f);
        wood[1].transform.localPosition = new Vector3 (3.63f, 29.98f , -10.57f) ;
        wood[2].transform.localPosition = new Vector3 (-7.21f, 27.36f , -10.57f);
    }
	/// <summary>
	/// Builds floor 16 with only the red and blue birds placed.
	/// </summary>
	private void Floor_16()
    {
        Set_Star();
        star.transform.localPosition = new Vector3 (9.34f, 4.61f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // yellow_Bird goes under bird_Floder and is deactivated; SetParent keeps its world pose
        // and it is not repositioned afterwards.
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
        n_brick_count = 7;//벽돌
        f_brick_count=3;//키아
        updown_count=2;//업다운
        ladder_count=2;//사다리
        soward_count=3;//가시
        posion_count=2;//포션
        wood_count=3;//나무
        Next_Floor();
        blue_Bird.transform.localPosition = new Vector3 (9.39f, 2.78f, -10.44f);
        blue_Bird.transform.rotation= Quaternion.Euler(5.495f,237.709f,0);
        red_Bird.transform.localPosition = new Vector3 (-0.73f, 5.17f, -10.59f);
        red_Bird.transform.rotation= Quaternion.Euler(4.809f,231.394f,3.158f);
        n_brick[0].transform.localPosition = new Vector3 (-0.67f, 3.869999f, -10.67f);
        // -268.69 about z equals 91.31, a quarter turn plus 1.31, so the brick's longer x side
        // runs nearly vertical.
        n_brick[0].transform.rotation= Quaternion.Euler(-0.042f,0,-268.69f);
        n_brick[0].transform.localScale = new Vector3 (1.218861f, 0.4576566f, 1f);
        n_brick[1].transform.localPosition = new Vector3 (5.96f, 5.51f, -10.67f);
        n_brick[1].transform.rotation= Quaternion.Euler(-1.837f,0,-183.49f);
        n_brick[1].transform.localScale = new Vector3 (0.8224872f, 0.4138554f, 1f);
        n_brick[2].transform.localPosition = new Vector3 (9.42f, 2.03f, -10.67f);
        n_brick[2].transform.rotation= Quaternion.Euler(0,0,-89.994f);
        n_brick[2].transform.localScale = new Vector3 (1.186971f, 0.4394905f, 1f);
        n_brick[3].transform.localPosition = new Vector3 (5.32f, 4.15f, -10.67f);
        n_brick[3].transform.rotation= Quaternion.Euler(0,0,-180f);
        n_brick[3].transform.localScale = new Vector3 (1.186971f, 0.4394905f, 1f);
        n_brick[4].transform.localPosition = new Vector3 (6.84f, 6.55f, -10.67f);
        n_brick[4].transform.rotation= Quaternion.Euler(0,0,-90f);
        // n_brick[4] is turned -90 and stretched to x 2.753587, the largest scale on this floor.
        n_brick[4].transform.localScale = new Vector3 (2.753587f, 0.4394905f, 1f);
        n_brick[5].transform.localPosition = new Vector3 (4.8f, -0.71f, -10.67f);
        n_brick[5].transform.rotation= Quaternion.Euler(-1.837f,0,-183.49f);
        n_brick[5].transform.localScale = new Vector3 (0.8224908f, 0.4138606f, 1f);
        n_brick[6].transform.localPosition = new Vector3 (6.43f, 6.93f, -10.67f);
        // 176.51 is -183.49 + 360, the same z angle as n_brick[1] and n_brick[5], which also share
        // the -1.837 x tilt.
        n_brick[6].transform.rotation= Quaternion.Euler(-1.837f,0,176.51f);
        n_brick[6].transform.localScale = new Vector3 (0.5084881f, 0.4138606f, 1f);
        f_brick[0].transform.localPosition = new Vector3 (-0.97f, -1.42f, -10.67f);
        f_brick[0].transform.rotation= Quaternion.Euler(0,0,0);
        f_brick[0].transform.localScale = new Vector3 (1.284596f, 0.725f, 1f);
        f_brick[1].transform.localPosition = new Vector3 (6.17f, -0.97809f, -10.67f);
        f_brick[1].transform.rotation= Quaternion.Euler(-9.092f,0,0);
        f_brick[1].transform.localScale = new Vector3 (1.043734f, 0.65538f, 1f);
        f_brick[2].transform.localPosition = new Vector3 (-8.87f, -1.96f, -10.67f);
        f_brick[2].transform.rotation= Quaternion.Euler(0,0,0);
        f_brick[2].transform.localScale = new Vector3 (1.466829f, 1f, 1f);
        upDown[0].transform.localPosition = new Vector3 (-6.38f, -1.860939f, -10.668f);
        // Both upDown pieces get a small x tilt, -3.023 here and 1.596 on upDown[1]; no
        // up[].downCheck is written on this floor.
        upDown[0].transform.rotation = Quaternion.Euler(-3.023f,0,0);
        upDown[0].transform.localScale = new Vector3 (1.05875f, 1.1f, 1f);
        upDown[1].transform.localPosition = new Vector3 (7.98f, -0.08f, -10.67f);
        upDown[1].transform.rotation= Quaternion.Euler(1.596f,0f,0);
        upDown[1].transform.localScale = new Vector3 (0.9734376f, 1, 1f);
        posion[0].transform.localPosition = new Vector3 (9.14f, 1.87f, -10.43f);
        // The two posion pieces face opposite ways, +90 and -90 about z.
        posion[0].transform.rotation= Quaternion.Euler(0,0,90);
        posion[1].transform.localPosition = new Vector3 (7.08f, 4.97f, -10.43f);
        posion[1].transform.rotation=Quaternion.Euler(0,0, -90);
        // soward pieces are only positioned, so all three keep their earlier rotation; nothing in
        // this method resets the turns floor 15 gave soward[1] and soward[2].
        soward[0].transform.localPosition = new Vector3 (6.41f, -0.61f, -10.27f);
        soward[1].transform.localPosition = new Vector3 (-0.63f, -1, -10.27f);
        soward[2].transform.localPosition = new Vector3 (4.92f, 4.4f, -10.27f);
        // Ladder z is -10.06 here against -10.15 on floors 15 and 17.
        ladder[0].transform.localPosition = new Vector3 (2.16f, 2.46f, -10.06f);
        ladder[1].transform.localPosition = new Vector3 (-3.67f, 5.27f, -10.06f);
        // wood[0] and wood[1] share x -4.96 and are stacked 10.96 apart in y (12.95 and 23.91).
        wood[0].transform.localPosition = new Vector3 (-4.96f, 12.95f, -10.81f);
        wood[1].transform.localPosition = new Vector3 (-4.96f, 23.91f, -10.81f);
        wood[2].transform.localPosition = new Vector3 (0.68f, 11.61f, -10.81f);

    }
	/// <summary>
	/// Builds floor 17 with the same bird setup as floor 16, and writes up[].downCheck before
	/// placing the upDown pieces.
	/// </summary>
	private void Floor_17()
    {
        Set_Star();
        star.transform.localPosition = new Vector3 (6.51f, 8.69f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
        // One normal brick and three upDown pieces; most bricks on this floor sit at z -11.122
        // with a z scale of about 1.64989.
        n_brick_count = 1;//벽돌
        f_brick_count=6;//퀴ㅏ돌
        updown_count=3;//업다운
        ladder_count=2;//사다리
        soward_count=3;//가시
        posion_count=3;//포션
        wood_count=1;//나무
        Next_Floor();
        blue_Bird.transform.localPosition = new Vector3 (2.5f,2.44f,-10.43138f);
        blue_Bird.transform.rotation= Quaternion.Euler(10.953f,218.346f,0);
        red_Bird.transform.localPosition = new Vector3 (-0.26f, 3.96f, -10.43138f);
        red_Bird.transform.rotation= Quaternion.Euler(10.953f,101.937f,0);
        n_brick[0].transform.localPosition = new Vector3 (-8.0251f, -1.91f, -11.122f);
        n_brick[0].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[0].transform.localScale = new Vector3 (2.582508f, 0.675f, 1.649886f);
        f_brick[0].transform.localPosition = new Vector3 (-3.08f, 0.62f, -10.6f);
        // -360.73 about z is -0.73 after a full turn, so f_brick[0] is almost level, tilted -8.413
        // about x, and sits at z -10.6 rather than -11.122.
        f_brick[0].transform.rotation= Quaternion.Euler(-8.413f,0,-360.73f);
        f_brick[0].transform.localScale = new Vector3 (0.675f, 0.525f, 1.64989f);
        f_brick[1].transform.localPosition = new Vector3 (2.96f, 2.12f, -11.122f);
        f_brick[1].transform.rotation= Quaternion.Euler(0,0,-179.993f);
        f_brick[1].transform.localScale = new Vector3 (1.822187f, 0.61249f, 1.64989f);
        f_brick[2].transform.localPosition = new Vector3 (2.41f, 5.38f, -11.122f);
        // -89.995 turns f_brick[2] and f_brick[5] on end, while the -179.993 pieces are flipped
        // nearly a half turn.
        f_brick[2].transform.rotation= Quaternion.Euler(0,0,-89.995f);
        f_brick[2].transform.localScale = new Vector3 (1.6875f, 0.85f, 1.64989f);
        f_brick[3].transform.localPosition = new Vector3 (-6.13f, 2.23f, -11.122f);
        f_brick[3].transform.rotation= Quaternion.Euler(0,0,-179.993f);
        f_brick[3].transform.localScale = new Vector3 (0.9668899f, 0.664125f, 1.64989f);
        f_brick[4].transform.localPosition = new Vector3 (2.54f, -1.49f, -11.122f);
        f_brick[4].transform.rotation= Quaternion.Euler(0,0,-179.993f);
        f_brick[4].transform.localScale = new Vector3 (1.4875f, 0.61249f, 1.64989f);
        f_brick[5].transform.localPosition = new Vector3 (6.55f, 3.43f, -11.122f);
        f_brick[5].transform.rotation= Quaternion.Euler(0,0,-89.995f);
        f_brick[5].transform.localScale = new Vector3 (1.687501f, 0.4781252f, 1.649891f);
        upDown[0].transform.localPosition = new Vector3 (7.71f, 1.67f, -10.67f);
        upDown[0].transform.rotation= Quaternion.Euler(0,0,0);
        // A scale of 1 on all three axes overrides whatever scale an earlier floor left on
        // upDown[0].
        upDown[0].transform.localScale = new Vector3 (1, 1, 1f);
        // up[1] gets true and up[2] gets false; up[0] is not written, so it keeps its previous
        // value.
        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3 (-0.3600001f, 3.520002f, -10.67f);
        upDown[1].transform.rotation= Quaternion.Euler(0,0,0f);
        upDown[1].transform.localScale = new Vector3 (1, 1, 1f);
        up[2].downCheck = false;
        upDown[2].transform.localPosition = new Vector3 (4.86f, -1.02f, -10.67f);
        upDown[2].transform.rotation= Quaternion.Euler(0,0,0f);
        upDown[2].transform.localScale = new Vector3 (1, 1, 1f);
        posion[0].transform.localPosition = new Vector3 (-6.68f, 2.65f, -10.62f);
        posion[1].transform.localPosition = new Vector3 (6.91f, 2.86f, -10.62f);
        // posion[1] and posion[2] share x 6.91 and a -90 z turn, stacked 0.81 apart in y.
        posion[1].transform.rotation= Quaternion.Euler(0,0,-90);
        posion[2].transform.localPosition = new Vector3 (6.91f, 3.67f, -10.62f);
        posion[2].transform.rotation= Quaternion.Euler(0,0,-90);
        soward[0].transform.localPosition = new Vector3 (2.22f, -1.16f, -10.55f);
        soward[1].transform.localPosition = new Vector3 (4.18f, 2.15f, -10.55f);
        // soward[1] and soward[2] get opposite quarter turns, -90 and +90, while soward[0] is only
        // positioned.
        soward[1].transform.rotation= Quaternion.Euler(0,0,-90);
        soward[2].transform.localPosition = new Vector3 (0.845f, 2.21f, -10.55f);
        soward[2].transform.rotation= Quaternion.Euler(0,0,90);
        ladder[0].transform.localPosition = new Vector3 (-2.73f, 7.14f, -10.15f);
        ladder[1].transform.localPosition = new Vector3 (-4.56f, 1.74f, -10.15f);
        // The single wood piece sits at y 18.55, above everything else on this floor, whose next
        // highest is star at 8.69.
        wood[0].transform.localPosition = new Vector3 (-4.52f, 18.55f, -10.81f);
    }
    /// <summary>
    /// Builds floor 18 with all three birds reparented to floor_1; it neither calls Set_Star nor
    /// writes star's position.
    /// </summary>
    private void Floor_18()
    {
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // yellow_Bird is only reparented here, with no SetActive call, so its active state is
        // whatever it was before.
        yellow_Bird.transform.SetParent(floor_1.transform);
        n_brick_count=4;//벽돌
        f_brick_count=4;////퀴아 돌
        updown_count=3;//1업다운
        ladder_count=1;//사다리
        soward_count=2;//가시
        posion_count=4;//포션
        wood_count=1;//나무
        Next_Floor();
        // Each bird write touches only its own transform, so the order among the three birds does
        // not change the result.
        yellow_Bird.transform.localPosition = new Vector3 (-8.24f, 5.61f, -10.27f);
        yellow_Bird.transform.rotation = Quaternion.Euler(7.395f,127.011f,-2.197f);
        blue_Bird.transform.localPosition = new Vector3 (2.41f, 4.39f, -10.44f);
        blue_Bird.transform.rotation= Quaternion.Euler(5.495f,237.709f,0);
        red_Bird.transform.localPosition = new Vector3 (6.59f, 7.18f, -10.59f);
        red_Bird.transform.rotation= Quaternion.Euler(4.809f,237.294f,3.158f);
        n_brick[0].transform.localPosition = new Vector3 (-3.49f, 0.5999948f, -10.66f);
        // n_brick[0] and n_brick[3] share the -9.142 x tilt and sit at the same height, y about
        // 0.6.
        n_brick[0].transform.rotation= Quaternion.Euler(-9.142f,0,0);
        n_brick[0].transform.localScale = new Vector3 (0.4773858f, 0.4527324f, 1.120001f);
        n_brick[1].transform.localPosition = new Vector3 (6.04f, 4.11f, -10.7f);
        // A 78.768 degree z turn with x scale 2.872533 makes n_brick[1] long and steep; its z
        // scale 1.649886 matches floor 17's n_brick[0].
        n_brick[1].transform.rotation= Quaternion.Euler(0,0,78.76801f);
        n_brick[1].transform.localScale = new Vector3 (2.872533f, 0.3706797f, 1.649886f);
        n_brick[2].transform.localPosition = new Vector3 (2.65f, 4.11f, -10.7f);
        n_brick[2].transform.rotation= Quaternion.Euler(0,0,0);
        n_brick[2].transform.localScale = new Vector3 (0.8251405f, 0.55814f, 1.12f);
        n_brick[3].transform.localPosition = new Vector3 (-0.65f, 0.6f, -10.66f);
        n_brick[3].transform.rotation= Quaternion.Euler(-9.142f,0,0);
        n_brick[3].transform.localScale = new Vector3 (0.5489988f, 0.45273f, 0.9618304f);
        f_brick[0].transform.localPosition = new Vector3 (-7.34f, -1.5f, -10.7f);
        f_brick[0].transform.rotation= Quaternion.Euler(0,0,0);
        f_brick[0].transform.localScale = new Vector3 (3.290164f, 0.5745909f, 1.12f);
        f_brick[1].transform.localPosition = new Vector3 (-8.25f, 4.63f, -10.66f);
        // -269.893 about z equals 90.107, a near quarter turn.
        f_brick[1].transform.rotation= Quaternion.Euler(0,0,-269.893f);
        f_brick[1].transform.localScale = new Vector3 (0.8604004f, 0.4326123f, 0.9618304f);
        f_brick[2].transform.localPosition = new Vector3 (3.73f, -0.58f, -10.7f);
        f_brick[2].transform.rotation= Quaternion.Euler(0,0,0);
        f_brick[2].transform.localScale = new Vector3 (2.671392f, 0.55814f, 1.12f);
        f_brick[3].transform.localPosition = new Vector3 (3.88f, 5.14f, -10.7f);
        // -179.09 about z is 0.91 short of a half turn, combined with a -3.833 x tilt.
        f_brick[3].transform.rotation= Quaternion.Euler(-3.833f,0,-179.09f);
        f_brick[3].transform.localScale = new Vector3 (0.8251405f, 0.55814f, 1.12f);
        upDown[0].transform.localPosition = new Vector3 (-4.830206f, -0.2f, -10.71f);
        upDown[0].transform.rotation = Quaternion.Euler(0,0,0);
        upDown[0].transform.localScale = new Vector3 (0.8260215f, 0.9420586f, 1.108305f);
        // Only up[1].downCheck is written on this floor; up[0] and up[2] keep their previous
        // values, so up[2] still holds false if Floor_17 was the last to set it.
        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3 (0.81f, 2.81f, -10.7f);
        upDown[1].transform.rotation= Quaternion.Euler(1.715f,0,0f);
        upDown[1].transform.localScale = new Vector3 (0.8921708f, 1.0175f, 1.197061f);
        upDown[2].transform.localPosition = new Vector3 (7.42f, 0.33f, -10.71f);
        upDown[2].transform.rotation= Quaternion.Euler(0,0,0f);
        upDown[2].transform.localScale = new Vector3 (0.8342807f, 1.097353f, 1.10831f);
        posion[0].transform.localPosition = new Vector3 (2.28f, -0.28f, -10.27f);
        posion[1].transform.localPosition = new Vector3 (6.33f, 3.88f, -10.27f);
        // posion[1] to posion[3] share the -104.368 z turn and climb by about 0.2 to 0.3 in x and
        // 1.2 in y each step.
        posion[1].transform.rotation= Quaternion.Euler(0,0,-104.368f);
        posion[2].transform.localPosition = new Vector3 (6.64f, 5.06f, -10.27f);
        posion[2].transform.rotation= Quaternion.Euler(0,0,-104.368f);
        posion[3].transform.localPosition = new Vector3 (6.87f, 6.29f, -10.27f);
        posion[3].transform.rotation= Quaternion.Euler(0,0,-104.368f);
        soward[0].transform.localPosition = new Vector3 (2.91f, -0.28f, -10.27f);
        // soward[1] sits 0.61 right of soward[0] at the same height and is the only soward given
        // an explicit zero rotation.
        soward[1].transform.localPosition = new Vector3 (3.52f, -0.2799988f, -10.27f);
        soward[1].transform.rotation= Quaternion.Euler(0,0,0);
        ladder[0].transform.localPosition = new Vector3 (-1.88f, 3.04f, -10.06f);
        // wood[0] sits at y 12.54, above the rest of this floor, whose highest other placement is
        // red_Bird at 7.18.
        wood[0].transform.localPosition = new Vector3 (-3.46f, 12.54f, -10.81f);
    }

}

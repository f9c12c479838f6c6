/*
 * Sets up floors 19 to 21 by moving objects the ObjectPool already references through its fields
 * and arrays; nothing is instantiated here. Each Floor_N method works in the same order: it calls
 * Set_Star and places the star, reparents the birds to floor_1 or bird_Floder, writes the per-type
 * count fields, calls Next_Floor, and then sets the position, rotation and scale of each indexed
 * object. Every array index used after Next_Floor stays below the count set for that type, so a
 * count and its placement block must change together. Positions are local to each object's parent,
 * but rotations go through Transform.rotation and so are world-space. Any field, flag or transform
 * property a method does not assign keeps whatever value earlier code, including Set_Star and
 * Next_Floor, gave it.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds floor 19 with the red and blue birds on floor_1. Yellow is parked under bird_Floder
    /// and switched off. sphere_count, button_count and turning_block_count are not assigned here,
    /// so Next_Floor sees whatever values they already hold.
    /// </summary>
    void Floor_19()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(1.44f, 2.96f, -10.4f);
        // SetParent with only a transform keeps the bird's world pose. The localPosition
        // assignments after Next_Floor are therefore what place it inside floor_1; setting them
        // before reparenting would make them relative to the old parent.
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // Moving yellow_Bird under bird_Floder and deactivating it keeps it out of floor_1 for
        // this layout.
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
    
        // Each count is one more than the highest index placed below. For example, 4 normal bricks
        // use n_brick[0..3], 5 sword warps use soward[0..4] and the single cannon uses cannon[0].
        n_brick_count = 4;
        f_brick_count = 4; 
        updown_count = 2; 
        ladder_count= 2; 
        soward_count = 5; 
        posion_count = 3; 
        cannon_count = 1;
        // Next_Floor runs after every count is set and before any placement, so it sees this
        // floor's counts. Any position, rotation or scale it gives the objects below is replaced
        // wherever this method assigns one.
        Next_Floor();

        // Set
        blue_Bird.transform.localPosition = new Vector3(6.2f, 7.21f, -10.437f);
        // The angle is absolute and ignores floor_1's own rotation at this moment.
        // Quaternion.Euler applies the z turn first, then x, then y.
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 99.606f, 0f);
        red_Bird.transform.localPosition = new Vector3(2.46f, 4.13f, -10.44f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 229.955f, 0f);

        // cannon[0] gets a position only, so its rotation and scale are whatever it already had.
        // Its z of about 0.042 lies far from the roughly -10.4 plane used by the other objects.
        cannon[0].transform.localPosition = new Vector3(-7.29f, -1.26f, 0.04199982f);

        // 일반벽 4개
        n_brick[0].transform.localPosition = new Vector3(-6.5f, -2.09f, -11.03604f);
        // The explicit zero rotation and the scale below overwrite any tilt or stretch this pooled
        // brick had before, including one left from an earlier floor.
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[0].transform.localScale = new Vector3(4.607455f, 1.3029f, 2.028148f);

        n_brick[1].transform.localPosition = new Vector3(5.0878f, 1.6112f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, -47.214f);
        n_brick[1].transform.localScale = new Vector3(2.321f, 0.32397f, 1f);

        n_brick[2].transform.localPosition = new Vector3(0.65f, 0.09f, -11.08f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(1f, 1f, 1.649886f);

        n_brick[3].transform.localPosition = new Vector3(-4.41f, 5.36f, -10.41f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -6.376f);
        n_brick[3].transform.localScale = new Vector3(1.7137f, 0.63301f, 1f);

        // 폭탄벽 4
        f_brick[0].transform.localPosition = new Vector3(-0.21f, 4.2978f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(1.179375f, 0.4875f, 1f);

        f_brick[1].transform.localPosition = new Vector3(3.029716f, 3.650202f, -10.67618f);
        f_brick[1].transform.rotation = Quaternion.Euler(7.224f, 1.681f, -179.446f);
        f_brick[1].transform.localScale = new Vector3(0.7315401f, 1f, 1f);

        f_brick[2].transform.localPosition = new Vector3(6.88f, 6.42f, -10.282f);
        // Euler angles wrap every 360 degrees. A z of -214.126 gives the same tilt as 145.874, and
        // -335.11 below equals 24.89.
        f_brick[2].transform.rotation = Quaternion.Euler(6.903f, 0f, -214.126f);
        f_brick[2].transform.localScale = new Vector3(1.008429f, 0.6690847f, 1f);

        f_brick[3].transform.localPosition = new Vector3(9.54f, 3.54f, -10.255f);
        f_brick[3].transform.rotation = Quaternion.Euler(-5.898f, 0f, -335.11f);
        f_brick[3].transform.localScale = new Vector3(0.5959033f, 0.5415264f, 0.80936f);

        // 업다운 2개
        up[0].downCheck = true;
        // Only up[0] has downCheck set on this floor; up[1]'s flag keeps its earlier value.
        upDown[0].transform.localPosition = new Vector3(-5.28f, 1.88f, -10.58f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.425f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        upDown[1].transform.localPosition = new Vector3(8.06f, -0.05f, -10.58f);
        upDown[1].transform.rotation = Quaternion.Euler(-3.425f, 0f, 0f);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        // 포이즌 3개
        posion[0].transform.localPosition = new Vector3(-3.954949f, 5.691588f, -10.43f);
        // posion[0] and posion[2] sit about 0.3 apart in x near n_brick[3] at (-4.41, 5.36); their
        // z tilts differ.
        posion[0].transform.rotation = Quaternion.Euler(0f, 0f, -6.783f);
        posion[1].transform.localPosition = new Vector3(0.47f, 4.53f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(0f, 0f, -15.64f);
        posion[2].transform.localPosition = new Vector3(-3.65f, 5.61f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0f, 0f, -22.948f);

        // 소드워프
        soward[0].transform.localPosition = new Vector3(0.13f, 4.55f, -10.27f);

        // soward[0] above gets no rotation, unlike soward[1..4]. soward[1] and soward[3] share
        // exactly the same rotation.
        soward[1].transform.localPosition = new Vector3(6.34f, 0.67f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(-10.273f, -11.064f, -42.366f);

        soward[2].transform.localPosition = new Vector3(7.460001f, 6.09f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, -123.328f);

        soward[3].transform.localPosition = new Vector3(5.66f, 1.39f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(-10.273f, -11.064f, -42.366f);

        soward[4].transform.localPosition = new Vector3(9.1544f, 3.3364f, -10.27f);
        // A z of -244.708 is the same tilt as 115.292.
        soward[4].transform.rotation = Quaternion.Euler(0f, 0f, -244.708f);
        // 사다리
        ladder[0].transform.localPosition = new Vector3(-7.21f, 5.11f, -10.15f);
        // ladder_count is 2, matching ladder[0] and ladder[1]. Only x and y differ; z stays -10.15
        // for both.
        ladder[1].transform.localPosition = new Vector3(-3.23f, 1.93f, -10.15f);
    }


    /// <summary>
    /// Builds floor 20, the largest of the three. It is the only one here that uses the sphere,
    /// button and turning_block objects. All three birds and alphaWall go under floor_1, but no
    /// bird has SetActive called here, so each keeps its current active state.
    /// </summary>
    void Floor_20()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-7.19f, 12.11f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // alphaWall is reparented, switched on and then placed in floor_1's local space at y
        // 21.59, below f_brick[6] and f_brick[9], which at about y 26.05 are the highest bricks.
        alphaWall.transform.SetParent(floor_1.transform);
        alphaWall.SetActive(true);
        alphaWall.transform.localPosition = new Vector3(-2.61f, 21.59f, -12.07f);
      
        // 횟수제한
        n_brick_count = 12;
        // The 12 normal and 11 bomb bricks map to n_brick[0..11] and f_brick[0..10]. The single
        // button and the single turning block use index 0 only.
        f_brick_count = 11;
        updown_count = 3;
        ladder_count = 8;
        posion_count = 5;
        cannon_count = 3;
        sphere_count = 3;
        button_count = 1;
        turning_block_count = 1;
        soward_count = 2;
        Next_Floor();

        // 회전발판
        turning_block[0].transform.localPosition = new Vector3(-5.1f, 17.75f, -10.67f);
        // A z rotation of 90 swaps the axes: the block's x scale of about 1.54 runs along the
        // world y axis, and its y scale of about 0.61 runs along x.
        turning_block[0].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        turning_block[0].transform.localScale = new Vector3(1.537543f, 0.6125003f, 1f);

        // 버튼
        button[0].transform.localPosition = new Vector3(-4.759355f, 11.28f, -10.86f);

        // 구체
        sphere[0].transform.localPosition = new Vector3(-0.1f, 12.29981f, -10.72576f);
        // sphere[0] and sphere[1] share x -0.1 and sit above f_brick[8] and f_brick[7]. Worked
        // out, 12.29981 - 11.23981 = 1.06 and 15.27981 - 14.27 is about 1.01. button[0] above gets
        // only a position.
        sphere[1].transform.localPosition = new Vector3(-0.1f, 15.27981f, -10.72576f);
        sphere[2].transform.localPosition = new Vector3(1.84f, 22.96f, -10.72576f);

        // 새
        yellow_Bird.transform.localPosition = new Vector3(6.12f, 15.47f, -10.31f); 
        // The yellow bird is placed and turned here but not activated by this method.
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 242.644f, 0f);

        blue_Bird.transform.localPosition = new Vector3(-9.078297f, 11.1f, -10.437f);
        blue_Bird.transform.rotation = Quaternion.Euler(1.653f, 99.43301f, -0.619f);

        red_Bird.transform.localPosition = new Vector3(6.69f, 4.71f, -10.79f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 229.955f, 0f);

        // 캐논
        cannon[0].transform.localPosition = new Vector3(-0.6999998f, 1.37f, 0.04199982f);

        // cannon[0] and cannon[1] get positions only, at z about 0.042. cannon[2] is moved to z
        // -21.34 and turned about 180 degrees on y.
        cannon[1].transform.localPosition = new Vector3(-0.55f, 22.12f, 0.04199982f);

        cannon[2].transform.localPosition = new Vector3(-0.46f, 17.3881f, -21.33924f);
        cannon[2].transform.rotation = Quaternion.Euler(3.697f, -179.999f, 0f);

        // 일반벽
        n_brick[0].transform.localPosition = new Vector3(7.24f, 2.72f, -11.08f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(-4.97f, 5.85f, -10.41f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, -6.376f);
        n_brick[1].transform.localScale = new Vector3(1.7137f, 0.63301f, 1f);

        n_brick[2].transform.localPosition = new Vector3(7.39f, 23.56f, -11.21f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, -2.799f);
        n_brick[2].transform.localScale = new Vector3(1.337501f, 0.8875007f, 1.571101f);

        n_brick[3].transform.localPosition = new Vector3(-3.59f, 11.39f, -11.17f);
        // With a z rotation of 90, this brick's 0.69 x scale runs vertically and its 0.33 y scale
        // runs horizontally, relative to an unrotated parent. The same swap applies to the other
        // bricks here turned 90 degrees.
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[3].transform.localScale = new Vector3(0.6941103f, 0.3297101f, 1.826257f);

        n_brick[4].transform.localPosition = new Vector3(-4.79f, 11.08f, -11.15f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[4].transform.localScale = new Vector3(0.3582681f, 1.483696f, 1f);

        n_brick[5].transform.localPosition = new Vector3(-6.04f, 12.83f, -11.02f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[5].transform.localScale = new Vector3(2.921913f, 0.4986868f, 1.3159f);

        n_brick[6].transform.localPosition = new Vector3(4.91f, 11.1569f, -11.49467f);
        n_brick[6].transform.rotation = Quaternion.Euler(4.508f, 0.015f, 0.19f);
        n_brick[6].transform.localScale = new Vector3(3.405622f, 0.5192901f, 1.89222f);

        n_brick[7].transform.localPosition = new Vector3(4.9372f, 11.157f, -11.49467f);
        n_brick[7].transform.rotation = Quaternion.Euler(4.508f, 0.015f, 0.19f);
        n_brick[7].transform.localScale = new Vector3(3.277263f, 0.51929f, 1.892219f);

        n_brick[8].transform.localPosition = new Vector3(-6.6385f, 10.94102f, -11.57619f);
        n_brick[8].transform.rotation = Quaternion.Euler(12.041f, 0f, 0.197f);
        n_brick[8].transform.localScale = new Vector3(4.590785f, 0.51929f, 1.89222f);

        n_brick[9].transform.localPosition = new Vector3(-3.77f, 14.76f, -10.67036f);
        n_brick[9].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[9].transform.localScale = new Vector3(1.0104f, 0.3297102f, 1f);

        n_brick[10].transform.localPosition = new Vector3(-1.34f, 13.59f, -11.36f);
        n_brick[10].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[10].transform.localScale = new Vector3(0.6073467f, 0.3297102f, 1.4748f);

        // n_brick[11] repeats the exact placement Floor_19 gives n_brick[0].
        n_brick[11].transform.localPosition = new Vector3(-6.5f, -2.09f, -11.03604f);
        n_brick[11].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[11].transform.localScale = new Vector3(4.607455f, 1.3029f, 2.028148f);

        // 폭탄
        f_brick[0].transform.localPosition = new Vector3(1.84f, 3.4912f, -10.68f);
        f_brick[0].transform.rotation = Quaternion.Euler(7.224f, 0f, -179.446f);
        f_brick[0].transform.localScale = new Vector3(1.335353f, 1f, 1f);

        f_brick[1].transform.localPosition = new Vector3(4.58f, 3.52f, -10.67618f);
        f_brick[1].transform.rotation = Quaternion.Euler(7.224f, 0f, -179.446f);
        f_brick[1].transform.localScale = new Vector3(0.7315401f, 1f, 1f);

        f_brick[2].transform.localPosition = new Vector3(-1.11f, 5.6f, -10.67618f);
        f_brick[2].transform.rotation = Quaternion.Euler(7.224f, 0f, -179.446f);
        f_brick[2].transform.localScale = new Vector3(0.7315409f, 0.6594908f, 1f);

        f_brick[3].transform.localPosition = new Vector3(-5.3f, 2.78f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[3].transform.localScale = new Vector3(0.81082f, 0.4875f, 1f);

        f_brick[4].transform.localPosition = new Vector3(-6.103548f, 16.26f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0.601f, 0f, -6.304f);
        f_brick[4].transform.localScale = new Vector3(2.56257f, 0.6125f, 1f);

        f_brick[5].transform.localPosition = new Vector3(-8.46f, 19.43f, -11.13865f);
        f_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 180f);
        f_brick[5].transform.localScale = new Vector3(1.3375f, 0.8875f, 1.5711f);

        // A z of -180.305 equals 179.695. f_brick[6] and f_brick[9] share this z tilt at about y
        // 26.05.
        f_brick[6].transform.localPosition = new Vector3(-0.25f, 26.05f, -10.64f);
        f_brick[6].transform.rotation = Quaternion.Euler(-3.925f, 0f, -180.305f);
        f_brick[6].transform.localScale = new Vector3(2.107971f, 0.6734718f, 1f);

        f_brick[7].transform.localPosition = new Vector3(-0.34f, 14.27f, -11.37007f);
        f_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[7].transform.localScale = new Vector3(2.469458f, 0.6125f, 1.6887f);

        f_brick[8].transform.localPosition = new Vector3(-0.15f, 11.23981f, -11.37007f);
        f_brick[8].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[8].transform.localScale = new Vector3(2.46946f, 0.6125f, 1.6887f);

        f_brick[9].transform.localPosition = new Vector3(7.46f, 26.051f, -10.646f);
        f_brick[9].transform.rotation = Quaternion.Euler(1f, 0f, -180.305f);
        f_brick[9].transform.localScale = new Vector3(1.231392f, 0.6734702f, 1f);

        f_brick[10].transform.localPosition = new Vector3(2.39f, 21.88f, -11.37007f);
        f_brick[10].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[10].transform.localScale = new Vector3(2.46946f, 0.6125f, 1.6887f);

        // 업다운
        upDown[0].transform.localPosition = new Vector3(7.98f, 5.6731f, -10.581f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.425f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(0.9625f, 0.93739f, 1f);

        // Only upDown[1] gets a limit, set to 20. The other lifts keep the limit of 8
        // that Initialization_Count gave them.
        up[1].limit = 20f; // 리미트 체크
        upDown[1].transform.localPosition = new Vector3(5.95f, 14.99f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        // On this floor only up[2] gets downCheck; the flags of up[0] and up[1] are not touched.
        up[2].downCheck = true;
        upDown[2].transform.localPosition = new Vector3(3.357f, 26.2695f, -10.65346f);
        upDown[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[2].transform.localScale = new Vector3(0.9283928f, 1.119226f, 1f);

        // 포이즌
        posion[0].transform.localPosition = new Vector3(-4.77f, 6.09f, -10.43f);
        // posion[0] takes the same -6.376 tilt as n_brick[1] and sits within 0.25 of it on both x
        // and y.
        posion[0].transform.rotation = Quaternion.Euler(0f, 0f, -6.376f);

        posion[1].transform.localPosition = new Vector3(-1.42f, 26.52f, -10.43f);

        posion[2].transform.localPosition = new Vector3(1.56f, 4.02f, -10.43f);

        posion[3].transform.localPosition = new Vector3(-4.501275f, 6.021928f, -10.43f);
        posion[3].transform.rotation = Quaternion.Euler(0f, 0f, -23.879f);

        posion[4].transform.localPosition = new Vector3(7.26f, 26.44f, -10.43f);

        // 소드워프
        soward[0].transform.localPosition = new Vector3(0.0f, 26.44f, -10.43f);

        // Both sword warps sit at about y 26.4, 0.253 apart in x; only soward[1] gets a rotation.
        soward[1].transform.localPosition = new Vector3(0.253f, 26.4f, -10.43f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, -19.314f);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(-7.21f, 5.11f, -10.15f);
        // ladder[0] and ladder[1] repeat Floor_19's positions. The other six climb up to y 25.2.
        ladder[1].transform.localPosition = new Vector3(-3.23f, 1.93f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(9.29f, 11.22f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(3.95f, 14.63f, -10.15f);
        ladder[4].transform.localPosition = new Vector3(-2.69f, 15.7f, -10.15f);
        ladder[5].transform.localPosition = new Vector3(-8.77f, 14.63f, -10.15f);
        ladder[6].transform.localPosition = new Vector3(-6.34f, 21.68f, -10.15f);
        ladder[7].transform.localPosition = new Vector3(-4.05f, 25.2f, -10.15f);
    }

    /// <summary>
    /// Builds floor 21 with the red and yellow birds. Blue is moved under bird_Floder and
    /// deactivated, as Floor_19 does to yellow. alphaWall is not touched, and the sphere, button
    /// and turning block counts are left unassigned.
    /// </summary>
    void Floor_21()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-8.29f, 8.05f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(bird_Floder.transform);
        blue_Bird.SetActive(false);
       
        // 횟수 제한
        n_brick_count = 6;
        f_brick_count = 5;
        updown_count = 5;
        ladder_count = 1;
        posion_count = 3;
        cannon_count = 2;
        soward_count = 2;
        Next_Floor();

        yellow_Bird.transform.localPosition = new Vector3(-4.77f, 4.26f, -10.44f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 90f, 0f);
        red_Bird.transform.localPosition = new Vector3(4.29f, 1.99f, -10.44f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 229.955f, 0f);
        // 캐논
        cannon[0].transform.localPosition = new Vector3(0.2f, 3.02f, -21.16247f);
        // Both cannons sit near z -21.16 with a y turn of -180.785, about 180 degrees, like
        // cannon[2] on floor 20.
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);

        cannon[1].transform.localPosition = new Vector3(4.52f, -4.580719f, -21.16247f);
        cannon[1].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);

        //일반벽 6
        n_brick[0].transform.localPosition = new Vector3(-4.04f, -2.240198f, -11.16012f);
        // n_brick[0] and n_brick[5] share this rotation and almost the same scale; they differ in
        // position.
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -2.762f);
        n_brick[0].transform.localScale = new Vector3(1.220019f, 0.8921009f, 1.538321f);
        
        n_brick[1].transform.localPosition = new Vector3(7.56f, 7.68f, -10.58f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0.606f);
        n_brick[1].transform.localScale = new Vector3(0.9651877f, 0.4553627f, 1f);

        n_brick[2].transform.localPosition = new Vector3(-2.74f, 7.85f, -10.66f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(0.8603969f, 0.55033f, 0.9618304f);

        n_brick[3].transform.localPosition = new Vector3(5.32f, 1.8f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -2.948f);
        n_brick[3].transform.localScale = new Vector3(2.009146f, 0.3783519f, 0.9618304f);

        n_brick[4].transform.localPosition = new Vector3(1.13f, 2.74f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 13.089f);
        n_brick[4].transform.localScale = new Vector3(1.178773f, 0.55033f, 0.9618304f);

        n_brick[5].transform.localPosition = new Vector3(-8.359818f, 5.35f, -11.16012f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, -2.762f);
        n_brick[5].transform.localScale = new Vector3(1.220021f, 0.8921f, 1.538321f);
        // 폭탄

        f_brick[0].transform.localPosition = new Vector3(-1.88f, 2.72f, -10.6f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.567f, 0f, -178.704f);
        f_brick[0].transform.localScale = new Vector3(1.415691f, 0.32971f, 1f);

        // Bomb bricks 1 to 3 get a z scale of 1.12 rather than the 1 used on the other floors'
        // bombs.
        f_brick[1].transform.localPosition = new Vector3(-7.93f, -1.93f, -10.7f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(2.443667f, 0.5581406f, 1.12f);

        f_brick[2].transform.localPosition = new Vector3(2.92f, -1.299999f, -10.7f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[2].transform.localScale = new Vector3(0.6957102f, 0.55814f, 1.12f);

        f_brick[3].transform.localPosition = new Vector3(5.33f, -1.6f, -10.7f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[3].transform.localScale = new Vector3(1.304457f, 0.4116282f, 1.12f);

        f_brick[4].transform.localPosition = new Vector3(3.19f, 7.5995f, -10.58f);
        f_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -179.392f);
        f_brick[4].transform.localScale = new Vector3(1.381667f, 0.6094081f, 1f);
        // 업다운 5
        up[0].downCheck = true;
        // up[0] and up[1] both get downCheck. Their upDown objects share y -1.6 and an identical
        // scale, and sit 2.21 apart in x (0.81 - (-1.4)).
        upDown[0].transform.localPosition = new Vector3(-1.4f, -1.6f, -10.68f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.725f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(0.8374816f, 1.008755f, 1.007564f);

        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3(0.81f, -1.600002f, -10.68f);
        upDown[1].transform.rotation = Quaternion.Euler(-3.725f, 0f, 0f);
        upDown[1].transform.localScale = new Vector3(0.8374816f, 1.008755f, 1.007564f);

        // upDown[2..4] share the same scale and tilt, and this method sets no downCheck for their
        // up entries.
        upDown[2].transform.localPosition = new Vector3(-5.28f, 3.76f, -10.68f);
        upDown[2].transform.rotation = Quaternion.Euler(-3.725f, 0f, 0f);
        upDown[2].transform.localScale = new Vector3(0.8363904f, 1f, 1f);

        upDown[3].transform.localPosition = new Vector3(5.49f, 5.49f, -10.68f);
        upDown[3].transform.rotation = Quaternion.Euler(-3.725f, 0f, 0f);
        upDown[3].transform.localScale = new Vector3(0.8363904f, 1f, 1f);

        upDown[4].transform.localPosition = new Vector3(0.18f, 6.2f, -10.68f);
        upDown[4].transform.rotation = Quaternion.Euler(-3.725f, 0f, 0f);
        upDown[4].transform.localScale = new Vector3(0.8363904f, 1f, 1f);
        // 포이즌
        posion[0].transform.localPosition = new Vector3(-2.97f, 8.15f, -10.43f);
        posion[1].transform.localPosition = new Vector3(-2.29f, 3.02f, -10.43f);
        // posion[2] lies 0.24 in x from soward[1] and near f_brick[4] at about y 7.6 to 7.9.
        posion[2].transform.localPosition = new Vector3(2.92f, 7.92f, -10.43f);
        // 소드워프
        soward[0].transform.localPosition = new Vector3(6.05645f, 1.99f, -10.43f);

        soward[1].transform.localPosition = new Vector3(3.159954f, 7.95f, -10.43f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, -16.511f);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(8.15f, 1.71f, -10.06f);

    }
}

/*
 * Lays out four puzzle floors by hand. Each Floor_N method reparents one of the three birds under
 * bird_Floder and switches it off, and moves the other two under floor_1. It then sets how many
 * plain bricks, heavy bricks, up-down movers, ladders, sowards and poison objects the floor uses.
 * It assigns those counts before calling Next_Floor and writes every local position, rotation and
 * scale after it, so the hand-set transforms are the last values written for that floor. The count
 * fields and the n_brick, f_brick, ladder, upDown and soward arrays are shared state of the
 * partial ObjectPool class, and each brick index placed stays below its count, for example
 * n_brick_count = 10 in Floor_5 and n_brick[0] to n_brick[9].
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public partial class ObjectPool : MonoBehaviour {
    void Floor_5()
    {
        // Set_Star runs before the star's position is written, so the localPosition on the next
        // line is the last value this method gives the star.
        Set_Star();
        star.transform.localPosition = new Vector3(-2.55f,   17.02f, -10.4f);
        //bid 자식 지정
        blue_Bird.transform.SetParent(bird_Floder.transform);
        blue_Bird.SetActive(false);

        // SetParent keeps world position by default, so the localPosition values written after
        // Next_Floor, not this call, decide where red and yellow sit relative to floor_1.
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        //벽돌갯수
        n_brick_count = 10; f_brick_count = 7;
        //up down 오브젝트 갯수
        updown_count = 3;
        //사다리
        ladder_count = 4;
        //마법진
        soward_count = 9;
        //독물질
        posion_count = 0;
        // Called after every count field is assigned and the birds are reparented; all transform
        // writes below come after it, so they replace any placement it makes for these same
        // objects.
        Next_Floor();

        red_Bird.transform.localPosition = new Vector3(0.05863596f, 3.33f, -10.29868f);
        // rotation is world space while localPosition is relative to floor_1, so a rotated floor_1
        // would move the bird but not turn it. Quaternion.Euler applies z, then x, then y, so
        // 197.579 is the last turn, about the vertical axis.
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 197.579f, 0);
        yellow_Bird.transform.localPosition = new Vector3(-6.78f, 5.81f, -10.437f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 90, 0);
        //N벽돌
        n_brick[0].transform.localPosition = new Vector3(-6.52f, -1.96f, -10.67f);
        // Each brick block writes position, rotation and scale as three independent properties, so
        // their order within a block does not change the result.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // An x scale of about 4.65 makes n_brick[0] the widest brick on this floor, and at y -1.96
        // it is also the lowest.
        n_brick[0].transform.localScale = new Vector3(4.650608f, 1, 1);

        n_brick[1].transform.localPosition = new Vector3(-6.343f, 5.564f, -10.531f);
        n_brick[1].transform.rotation = Quaternion.Euler(-0.997f, 0, -15.855f);
        n_brick[1].transform.localScale = new Vector3(1.170777f, 0.2058389f, 1);

        n_brick[2].transform.localPosition = new Vector3(-7.097f, 4.415f, -10.54f);
        n_brick[2].transform.rotation = Quaternion.Euler(1.96f, 0, 23.779f);
        n_brick[2].transform.localScale = new Vector3(2.024201f, 0.3319526f, 1);

        n_brick[3].transform.localPosition = new Vector3(-5.693f, 4.184f, -10.521f);
        n_brick[3].transform.rotation = Quaternion.Euler(-0.997f, 0, 62.981f);
        n_brick[3].transform.localScale = new Vector3(1.102529f, 0.2677361f, 1);

        n_brick[4].transform.localPosition = new Vector3(-4.219999f, 16.08f, -10.6f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.466f, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.560746f, 0.32971f, 1);

        n_brick[5].transform.localPosition = new Vector3(-4.45f, 15.43f, -10.59f);
        // A z rotation of -89.994 stands this brick almost upright, so its x scale of 1.216
        // becomes its height rather than its width; n_brick[6] uses the same turn.
        n_brick[5].transform.rotation = Quaternion.Euler(-0.001f, 0, -89.994f);
        n_brick[5].transform.localScale = new Vector3(1.216136f, 0.368425f, 1);

        n_brick[6].transform.localPosition = new Vector3(-0.52f, 14.90f, -10.55f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, -89.994f);
        n_brick[6].transform.localScale = new Vector3(1.994977f, 0.3684205f, 1);

        n_brick[7].transform.localPosition = new Vector3(-1.01f, 16.08f, -10.57f);
        n_brick[7].transform.rotation = Quaternion.Euler(0.466f, -0.488f, 0);
        n_brick[7].transform.localScale = new Vector3(0.5607505f, 0.32971f, 1);

        n_brick[8].transform.localPosition = new Vector3(5.25f, 16.56f, -10.7f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[8].transform.localScale = new Vector3(1.635422f, 0.86625f, 1.12f);

        n_brick[9].transform.localPosition = new Vector3(-5.46f, 11.16f, -10.65f);
        n_brick[9].transform.rotation = Quaternion.Euler(0.466f, -0.488f, 0);
        n_brick[9].transform.localScale = new Vector3(1.392849f, 0.54237f, 1);
        //무거운벽돌
        f_brick[0].transform.localPosition = new Vector3(4.15f, 5.08f, -10.7f);
        // z = -180 turns this heavy brick upside down about the viewing axis, with an 8.206 degree
        // tilt on x; f_brick[2] gets the same rotation.
        f_brick[0].transform.rotation = Quaternion.Euler(8.206f, 0, -180);
        f_brick[0].transform.localScale = new Vector3(1, 1, 1.0f);

        f_brick[1].transform.localPosition = new Vector3(-2.99f, 7.28f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[2].transform.localPosition = new Vector3(7.0487f, 2.14f, -10.699f);
        f_brick[2].transform.rotation = Quaternion.Euler(8.206f, 0, -180);
        f_brick[2].transform.localScale = new Vector3(2.071016f, 0.6238199f, 1);

        f_brick[3].transform.localPosition = new Vector3(4.69f, 9.85f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[3].transform.localScale = new Vector3(2.03404f, 0.875f, 1);

        f_brick[4].transform.localPosition = new Vector3(-0.41f, 3.11f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[4].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[5].transform.localPosition = new Vector3(1.66f, 15.21f, -10.83f);
        f_brick[5].transform.rotation = Quaternion.Euler(-2.223f, 0.868f, 0);
        f_brick[5].transform.localScale = new Vector3(1.509514f, 0.8151828f, 1);

        f_brick[6].transform.localPosition = new Vector3(0.55f, 8.39f, -10.67f);
        f_brick[6].transform.rotation = Quaternion.Euler(0, 0, 25.683f);
        f_brick[6].transform.localScale = new Vector3(1.793881f, 0.60277f, 1);
        //사다리
        ladder[0].transform.localPosition = new Vector3(-2.61f, 2.58f, -10.15f);
        // Ladders get only a position. ladder_count = 4 matches ladder[0] to ladder[3], and their
        // rotation and scale are whatever they hold after Next_Floor.
        ladder[1].transform.localPosition = new Vector3(1.88f, 4.64f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(-7.75f, 10.62f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(7.8f, 10.12f, -10.15f);
        //updown
        upDown[0].GetComponent<Up>().limit = 6f;
        // GetComponent<Up> returns null on an object without that component, and the .limit write
        // then throws, so every upDown entry used here must carry it. upDown[0] gets limit 6,
        // while upDown[1] and upDown[2] get 18.
        upDown[0].transform.localPosition = new Vector3(5.71f, 3.07f, -10.46f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        upDown[1].GetComponent<Up>().limit = 18f;
        upDown[1].transform.localPosition = new Vector3(-2.70f, 10.96f, -10.54f);
        upDown[1].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.9678569f, 1, 1);

        upDown[2].GetComponent<Up>().limit = 18f;
        upDown[2].transform.localPosition = new Vector3(8.17f, 14.27f, -10.65f);
        upDown[2].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[2].transform.localScale = new Vector3(0.9678608f, 1.08682f, 1);
        //수호각
        soward[0].transform.localPosition = new Vector3(-2.46f, -1.42f, -10.27f);

        // soward[0] above gets a position only and keeps the rotation and scale it already has.
        // soward[1] is the only soward on this floor given its own scale.
        soward[1].transform.localPosition = new Vector3(-5.07f, 5.33f, -10.302f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, -60.36f);
        soward[1].transform.localScale = new Vector3(0.2015159f, 0.291654f, 0.291654f);

        // soward[2] to soward[5] share x = -0.71 and a 90 degree turn, stacked at y 15.44, 14.58,
        // 13.86 and 13.07, though they are written out of height order. soward[6] and soward[7]
        // sit at x = -4.15 turned 270 degrees, the opposite way.
        soward[2].transform.localPosition = new Vector3(-0.71f, 15.44f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, 90);
        soward[3].transform.localPosition = new Vector3(-0.71f, 14.58f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 90);
        soward[4].transform.localPosition = new Vector3(-0.71f, 13.07f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0, 0, 90);
        soward[5].transform.localPosition = new Vector3(-0.71f, 13.86f, -10.27f);
        soward[5].transform.rotation = Quaternion.Euler(0, 0, 90);
        soward[6].transform.localPosition = new Vector3(-4.15f, 15.44f, -10.27f);
        soward[6].transform.rotation = Quaternion.Euler(0, 0, 270);
        soward[7].transform.localPosition = new Vector3(-4.15f, 14.58f, -10.27f);
        soward[7].transform.rotation = Quaternion.Euler(0, 0, 270);

        // soward[8] is the last of the nine entries that soward_count = 9 covers.
        soward[8].transform.localPosition = new Vector3(5.54f, 17.01f, -10.272f);
        soward[8].transform.rotation = Quaternion.Euler(0, 0, 0);
    }
    void Floor_6()
    {
        // The star goes to (4.9, 7.6), the same spot Floor_8 uses.
        Set_Star();
        star.transform.localPosition = new Vector3(4.9f, 7.6f, -10.4f);
        //bid 자식 지정
        blue_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(bird_Floder.transform);
        red_Bird.SetActive(false);
        yellow_Bird.transform.SetParent(floor_1.transform);
        //벽돌갯수
        n_brick_count = 7; f_brick_count = 4;
        //up down 오브젝트 갯수
        updown_count = 2;
        //사다리
        ladder_count = 1;
        //마법진
        soward_count = 5;
        //독물질
        posion_count = 0;
        // Same order as Floor_5: counts first, then Next_Floor, then the placements below.
        Next_Floor();

        blue_Bird.transform.localPosition = new Vector3(3.4f, 3.3f, -10.33f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0);
        yellow_Bird.transform.localPosition = new Vector3(-8.26f, 3.1f, -10.50419f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 100.118f, 0);
        //N벽돌
        n_brick[0].transform.localPosition = new Vector3(4.7811f, 5.27f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // An x scale of 0.26 and a y scale of 3.22 make n_brick[0] a tall thin post. Its z of
        // -11.122 and z scale of 1.65 set it, and n_brick[2], n_brick[5] and n_brick[6], at a
        // different depth from the -10.67 used by n_brick[1], n_brick[3] and n_brick[4].
        n_brick[0].transform.localScale = new Vector3(0.2628125f, 3.223125f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(-6.3416f, -1.74f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(4.84002f, 1f, 1);

        n_brick[2].transform.localPosition = new Vector3(0.95f, -0.93f, -11.122f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.8823618f, 0.478125f, 1.64989f);


        n_brick[3].transform.localPosition = new Vector3(-5.69f, 2.21f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -1.004f);
        n_brick[3].transform.localScale = new Vector3(1.5368f, 0.2943187f, 1);

        n_brick[4].transform.localPosition = new Vector3(-2.5397f, 6.0825f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -4.725f);
        n_brick[4].transform.localScale = new Vector3(0.8892619f, 0.5751227f, 1);

        n_brick[5].transform.localPosition = new Vector3(3.39f, -1.639999f, -11.122f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.88236f, 0.669382f, 1.64989f);

        n_brick[6].transform.localPosition = new Vector3(5.62f, -0.83f, -11.122f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(0.88236f, 0.66938f, 1.64989f);
        //무거운벽돌
        f_brick[0].transform.localPosition = new Vector3(1.09f, 6.47f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, -180);
        // The .875 literal is 0.875; with z = -180 this heavy brick is flipped like the ones on
        // Floor_5.
        f_brick[0].transform.localScale = new Vector3(.875f, 0.61233f, 1.0f);

        f_brick[1].transform.localPosition = new Vector3(-5.46f, 6.06f, -10.78f);
        f_brick[1].transform.rotation = Quaternion.Euler(3.758f, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1.0f, 0.69935f, 1);

        f_brick[2].transform.localPosition = new Vector3(-0.3183518f, 1.686396f, -10.66946f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, -0.4f, -180);
        // An x scale of 0.373 and a y scale of 3.23 make this heavy brick a tall narrow column;
        // the -0.4 y turn comes on top of the z flip.
        f_brick[2].transform.localScale = new Vector3(0.3730614f, 3.232531f, 1);


        f_brick[3].transform.localPosition = new Vector3(3.16f, 2.7f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[3].transform.localScale = new Vector3(0.7875002f, 1.277857f, 1);
        //사다리
        ladder[0].transform.localPosition = new Vector3(-2.44f, 1.98f, -10.15f);

        //updown
        upDown[0].GetComponent<Up>().limit = 8f;
        // Both movers placed on this floor get limit 8, and upDown[0] is scaled just below 1 on x
        // and z.
        upDown[0].transform.localPosition = new Vector3(-8.4973f, 2.59f, -10.656f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.94f, 1.04575f, 0.94f);

        upDown[1].GetComponent<Up>().limit = 8f;
        upDown[1].transform.localPosition = new Vector3(7.91f, -0.06f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(1f, 1.1125f, 1);

        upDown[2].GetComponent<Up>().limit = 8f;

        //수호각
        soward[0].transform.localPosition = new Vector3(-4.32f, -1.219999f, -10.27f);

        // soward[1] and soward[2] sit less than a unit apart and face opposite ways, at 0 and -180
        // degrees.
        soward[1].transform.localPosition = new Vector3(-5.26f, 2.39f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 0);

        soward[2].transform.localPosition = new Vector3(-6.04f, 2.04f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -180);

        soward[3].transform.localPosition = new Vector3(-0.39f, 3.38f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 0);

        soward[4].transform.localPosition = new Vector3(4.5f, 6.41f, -10.27f);
        // soward[4] is the last of the five that soward_count = 5 covers, tilted 65.359 degrees
        // about z.
        soward[4].transform.rotation = Quaternion.Euler(0, 0, 65.359f);
    }
    /// <summary>
    /// This method does not call Set_Star or move the star. Yellow is the bird left out here, and
    /// blue and red both go to floor_1.
    /// </summary>
    void Floor_7()
    {
        //bid 자식 지정
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
        red_Bird.transform.SetParent(floor_1.transform);
        //벽돌갯수
        n_brick_count = 7; f_brick_count = 5;
        //up down 오브젝트 갯수
        updown_count = 2;
        //사다리
        ladder_count = 1;
        //마법진
        soward_count = 3;
        //독물질
        posion_count = 0;
        Next_Floor();

        blue_Bird.transform.localPosition = new Vector3(-7.33f, 4.49f, -10.5f);
        // These bird rotations carry small x and z tilts (5.4 and 0.06 for blue, 4.35 and 3.887
        // for red), where the other floors leave z at 0.
        blue_Bird.transform.rotation = Quaternion.Euler(5.4f, 220.161f, 0.06f);
        red_Bird.transform.localPosition = new Vector3(-8.39f, 4.51f, -10.71f);
        red_Bird.transform.rotation = Quaternion.Euler(4.35f, 142.888f, 3.887f);
        //N벽돌
        n_brick[0].transform.localPosition = new Vector3(8.5f, -0.85f, -11.14f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // Only the z scale differs from 1, which deepens this brick to 1.5711 while keeping its
        // face size.
        n_brick[0].transform.localScale = new Vector3(1, 1, 1.5711f);

        n_brick[1].transform.localPosition = new Vector3(6.4024f, 2.6496f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.5829628f, 0.5343149f, 1);

        n_brick[2].transform.localPosition = new Vector3(3.92f, 2.59f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.8337347f, 0.4553627f, 1);

        n_brick[3].transform.localPosition = new Vector3(-2.5445f, 1.48f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 90);
        // n_brick[3] and n_brick[6] are turned 90 degrees, so their x scales of 3.47 and 3.97
        // become vertical lengths. This forms two upright walls at x -2.54 and x -5.66.
        n_brick[3].transform.localScale = new Vector3(3.471159f, 0.459375f, 1.12f);

        n_brick[4].transform.localPosition = new Vector3(-0.74399f, -0.6f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.6952683f, 0.5503303f, 0.961834f);

        n_brick[5].transform.localPosition = new Vector3(7.34f, 7.34f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.6170523f, 0.55033f, 0.9618304f);

        n_brick[6].transform.localPosition = new Vector3(-5.66f, 4.13f, -10.7f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 90);
        n_brick[6].transform.localScale = new Vector3(3.967043f, 0.4593805f, 1.12f);
        //무거운벽돌
        f_brick[0].transform.localPosition = new Vector3(5.72f, -1.15f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0,180);
        f_brick[0].transform.localScale = new Vector3(1.085947f, 1, 1);

        f_brick[1].transform.localPosition = new Vector3(1.978f, -1.4135f, -10.7f);
        // With z = -90 the 2.54 y scale lies along x, turning the heavy brick into a long low bar
        // about 2.5 units wide.
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -90);
        f_brick[1].transform.localScale = new Vector3(0.345202f, 2.540207f,1);

        f_brick[2].transform.localPosition = new Vector3(-8.03f, -1.88f, -10.7f);
        f_brick[2].transform.rotation = Quaternion.Euler(0,0, 0);
        f_brick[2].transform.localScale = new Vector3(2.307182f, 0.5581406f, 1.12f);


        f_brick[3].transform.localPosition = new Vector3(4.04f, 6.19f, -10.66f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 14.747f);
        f_brick[3].transform.localScale = new Vector3(1.612764f, 0.3606676f, 0.9618304f);

        f_brick[4].transform.localPosition = new Vector3(-8.18f, 4.24f, -10.66f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[4].transform.localScale = new Vector3(1.181959f, 0.55033f, 0.9618304f);

        //사다리
        ladder[0].transform.localPosition = new Vector3(8.76f, 2.92f, -10.06f);
     
        //updown
        upDown[0].GetComponent<Up>().limit = 8f;
        // Both movers get limit 8 before they are placed; upDown[1] is scaled down to about 0.89
        // on x and 0.96 on y.
        upDown[0].transform.localPosition = new Vector3(-4.34f, -1.7825f, -10.59f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        upDown[1].GetComponent<Up>().limit = 8f;
        upDown[1].transform.localPosition = new Vector3(1.7044f, 3.03f, -10.59f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.8907697f, 0.9632145f, 1);    
        //수호각
        soward[0].transform.localPosition = new Vector3(-2.81f, -0.15981f, -10.24f);
        // soward[0] and soward[1] share a 90 degree turn at nearly the same x, one low at y -0.16
        // and one high at y 4.56.
        soward[0].transform.rotation = Quaternion.Euler(0, 0, 90);

        soward[1].transform.localPosition = new Vector3(-2.79f, 4.56f, -10.24f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 90);

        soward[2].transform.localPosition = new Vector3(-5.3579f, 2.39f, -10.24f);
        // soward[2] faces -90, opposite the other two, and is the last of the three that
        // soward_count = 3 covers.
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -90);

    }
    /// <summary>
    /// Uses the same left-out bird and star spot as Floor_6, but with 3 plain bricks and 7 heavy
    /// ones.
    /// </summary>
    void Floor_8()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(4.9f, 7.6f, -10.4f);
        //bid 자식 지정
        blue_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(bird_Floder.transform);
        red_Bird.SetActive(false);
        yellow_Bird.transform.SetParent(floor_1.transform);
        // The counts are set in the same order as on the earlier floors and still before
        // Next_Floor; f_brick_count = 7 matches f_brick[0] to f_brick[6] below.
        n_brick_count = 3; f_brick_count = 7;
        updown_count = 2;
        ladder_count = 1;
        soward_count = 3;
        posion_count = 0;
        Next_Floor();

        blue_Bird.transform.localPosition = new Vector3( -1.59f, 3.41f, -10.44001f);
        blue_Bird.transform.rotation = Quaternion.Euler(5.495f, 131.315f, 0);
        yellow_Bird.transform.localPosition = new Vector3(5.71f, 1.62f, -10.26999f);
        yellow_Bird.transform.rotation =  Quaternion.Euler(10.953f, 233.124f, 0);
        //N벽돌
        n_brick[0].transform.localPosition = new Vector3(-2.27f, 2.89386f, -10.67f);
        // Plain bricks here are tilted about z (21.202, 18.222 and -32.861 degrees) rather than
        // laid flat.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 21.202f);
        n_brick[0].transform.localScale = new Vector3(0.8625f, 0.5074781f, 1);

        n_brick[1].transform.localPosition = new Vector3(-4.54f, -0.33f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 18.222f);
        n_brick[1].transform.localScale = new Vector3(0.89649f, 0.41164f, 1);

        n_brick[2].transform.localPosition = new Vector3(-5.67f, 4.82f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -32.861f);
        n_brick[2].transform.localScale = new Vector3(1.76718f, 0.41164f, 1);


        //무거운벽돌
        f_brick[0].transform.localPosition = new Vector3(-6.65f, -1.74f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 180);
        f_brick[0].transform.localScale = new Vector3(2.623004f, 0.576296f, 1);

        f_brick[1].transform.localPosition = new Vector3(5.25f, 1.22f, -10.67f);
        // A z angle of -180.835 equals 179.165 degrees: upside down with a slight tilt. f_brick[6]
        // shares it.
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -180.835f);
        f_brick[1].transform.localScale = new Vector3(1f, 0.78752f, 1);

        f_brick[2].transform.localPosition = new Vector3(-3f, 1.28f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 15.554f);
        f_brick[2].transform.localScale = new Vector3(1.453531f, 0.41164f, 1);


        f_brick[3].transform.localPosition = new Vector3(-5.08f, 7.85f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[3].transform.localScale = new Vector3(0.85002f, 0.41164f, 1);

        f_brick[4].transform.localPosition = new Vector3(-2.1435f, 6.999996f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[4].transform.localScale = new Vector3(1.107948f, 0.41164f, 1);

        f_brick[5].transform.localPosition = new Vector3(0.44611f, 5.7134f, -10.67f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[5].transform.localScale = new Vector3(1.158152f, 0.555714f, 1);

        f_brick[6].transform.localPosition = new Vector3(0.37397f, -0.98889f, -10.67f);
        f_brick[6].transform.rotation = Quaternion.Euler(0, 0, -180.835f);
        f_brick[6].transform.localScale = new Vector3(0.444696f, 0.4726852f, 1);
        //사다리
        ladder[0].transform.localPosition = new Vector3(2.97f, 2.91f, -10.06f);

        //updown
        upDown[0].transform.localPosition = new Vector3(-8.52f, 4.72f, -10.65925f);
        // The upDown entries on this floor get position, rotation and scale but no limit write
        // here, so Up.limit keeps whatever value each object already holds.
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        upDown[1].transform.localPosition = new Vector3(7.57f, 0.67f, -10.65925f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);

        //수호각
        soward[0].transform.localPosition = new Vector3(-1.9f, 7.3f, -10.27f);
        // soward[0] and soward[1] face 0 degrees.
        soward[0].transform.rotation = Quaternion.Euler(0, 0, 0);

        soward[1].transform.localPosition = new Vector3(4.49f, 1.68f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 0);

        soward[2].transform.localPosition = new Vector3(-4.43f, 7.6f, -10.27f);
        // soward[2] faces -180, opposite the other two, and is the last of the three that
        // soward_count = 3 covers.
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -180);
    }
}

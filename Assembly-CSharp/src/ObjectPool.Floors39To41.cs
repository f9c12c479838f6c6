/*
 * Lays out three puzzle floors, numbered 39 to 41, by placing pooled scene objects at hard-coded
 * transforms. Each Floor_ method follows the same order. It calls Set_Star and positions the star,
 * then writes a set of per-kind count fields and calls Next_Floor. Only after that does it write
 * position, rotation and scale for entries of the pooled arrays such as n_brick, f_brick, ladder,
 * spear and cannon. In every method each array index used stays below the count written for that
 * kind in the same method, and any transform property a method writes replaces whatever an earlier
 * layout left there.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds floor 39. It writes nine count fields and then places 3 n_brick, 6 f_brick, 1 ladder,
    /// 2 posion, 1 soward, 1 upDown, 2 spear, 1 cannon and 1 wood entry. The button, sphere and
    /// turning_block counts are not assigned here.
    /// </summary>
    void Floor_39()
    {
        // The star is positioned only after Set_Star returns, so the localPosition below replaces
        // any position Set_Star gives it.
        Set_Star();
        star.transform.localPosition = new Vector3(-9.11f, 9.15f, -10.61763f);
        // Each count equals the highest index placed below plus one. For example, f_brick_count 6
        // covers f_brick[0] to f_brick[5]. Change a count and its placement block together.
        n_brick_count = 3;
        f_brick_count = 6;
        ladder_count = 1;
        posion_count = 2;
        soward_count = 1;
        updown_count = 1;
        spear_count = 2;
        cannon_count = 1;
        wood_count = 1;

        // Next_Floor runs between writing the counts and placing objects. Every transform written
        // below therefore comes after anything Next_Floor does to these entries.
        Next_Floor();
        wood[0].transform.localPosition = new Vector3(1.92f, 18.67f, -10.57f);
        // The cannon sits at z -0.25, about ten units off the -10.x depth shared by the bricks and
        // pickups. Its rotation is not written here, so it keeps whatever rotation it already has.
        cannon[0].transform.localPosition = new Vector3(-1.6f, 1.09f, -0.25f);

        n_brick[0].transform.localPosition = new Vector3(-7.17f, -2.09f, -11.03604f);
        // Rotation sets world-space orientation, while localPosition and localScale are relative
        // to the parent. Euler(0,0,0) therefore means no rotation in world terms, whatever the
        // parent's rotation is.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(3.467945f, 1.302900f, 2.028148f);

        n_brick[1].transform.localPosition = new Vector3(-2.163588f, 6.03f, -10.66784f);
        n_brick[1].transform.rotation = Quaternion.Euler(-6.185f, 0, 10.118f);
        n_brick[1].transform.localScale = new Vector3(1.386f, 0.5320954f, 1.000000f);

        n_brick[2].transform.localPosition = new Vector3(6.3055f, 2.44f, -11.372f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(1.162500f, 1.000000f, 1.64989f);

        f_brick[0].transform.localPosition = new Vector3(-0.241f, 7.6078f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(1.432941f, 0.4875f, 1.000000f);

        f_brick[1].transform.localPosition = new Vector3(-4.13f, 2.73f, -10.678f);
        // A z angle of -217.347 is the same orientation as 142.653 (add 360). Quaternion.Euler
        // accepts angles outside -180..180.
        f_brick[1].transform.rotation = Quaternion.Euler(5.355f, 0, -217.347f);
        f_brick[1].transform.localScale = new Vector3(1.204581f, 0.774750f, 1.000000f);

        f_brick[2].transform.localPosition = new Vector3(-2.11f, -0.54f, -10.59f);
        // f_brick[2] and f_brick[4] share this rotation and the z depth -10.59, so they lie
        // parallel.
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, -179.446f);
        f_brick[2].transform.localScale = new Vector3(1.094532f, 0.8913411f, 1.000000f);

        f_brick[3].transform.localPosition = new Vector3(7.9149f, 5.53f, -10.765f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 180);
        // f_brick[5] repeats this rotation and, rounded, this scale. It sits 0.9251 further right
        // and 1.1 higher, at (8.84, 6.63) against (7.9149, 5.53).
        f_brick[3].transform.localScale = new Vector3(0.8492581f, 0.4410203f, 1.739500f);

        f_brick[4].transform.localPosition = new Vector3(-1.3f, 1.07f, -10.59f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -179.446f);
        f_brick[4].transform.localScale = new Vector3(0.7528725f, 0.5240009f, 1.000000f);

        f_brick[5].transform.localPosition = new Vector3(8.84f, 6.63f, -10.765f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, 180);
        f_brick[5].transform.localScale = new Vector3(0.84926f, 0.44102f, 1.739500f);


        ladder[0].transform.localPosition = new Vector3(3.2f, 3.66f, -10.15f);

        upDown[0].transform.localPosition = new Vector3(-7.41f, 3.29f, -10.65f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.425f, 0, 0);
        // Uniform scale 1.057095 on all three axes enlarges this upDown without changing its
        // proportions.
        upDown[0].transform.localScale = new Vector3(1.057095f, 1.057095f, 1.057095f);

        soward[0].transform.localPosition = new Vector3(0.276f, 7.91f, -10.27f);


        posion[0].transform.localPosition = new Vector3(-1.900056f, 6.535199f, -10.4266f);
        // posion[1] uses the same rotation (-0.6300001 and -0.63 differ only by float rounding)
        // and the same z, so both pickups tilt alike.
        posion[0].transform.rotation = Quaternion.Euler(-0.6300001f, -1.351f, 13.973f);

        posion[1].transform.localPosition = new Vector3(0.026f, 7.83f, -10.4266f);
        posion[1].transform.rotation = Quaternion.Euler(-0.63f, -1.351f, 13.973f);

        spear[0].transform.localPosition = new Vector3(-9.29f, 14.46f, -0.9894304f);
        // Both spears share z -0.9894304, well in front of the -10.x layer. The -227.375 angle on
        // spear[1] equals 132.625 after adding 360.
        spear[0].transform.rotation = Quaternion.Euler(0, 0, -129.124f);

        spear[1].transform.localPosition = new Vector3(1.98f, 6.82f, -0.9894304f);
        spear[1].transform.rotation = Quaternion.Euler(0, 0, -227.375f);
    }
    /// <summary>
    /// Builds floor 40, the largest of the three. It writes twelve count fields, places 21 n_brick,
    /// 2 f_brick, 8 ladders, 4 upDown, 4 cannons, 3 spheres and single wood, button and
    /// turning_block entries. It also reparents and shows alphaWall and sets fields on four up
    /// entries.
    /// </summary>
    void Floor_40()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(5.07f, 14.58f, -10.61763f);
        n_brick_count = 21;
        f_brick_count = 2;
        ladder_count = 8;
        updown_count = 4;
        cannon_count = 4;
        wood_count = 1;
        button_count = 1;
        sphere_count = 3;
        turning_block_count = 1;
        spear_count = 4;
        posion_count = 2;
        soward_count = 2;

        Next_Floor();
        soward[0].transform.localPosition = new Vector3(6.46f, 14.14f, -10.5f);
        soward[1].transform.localPosition = new Vector3(4.12f, 13.63f, -10.5f);
        // Only soward[1] gets a rotation here. soward[0] keeps whatever rotation it already has.
        soward[1].transform.rotation = Quaternion.Euler(0, 0, -13.079f);

        posion[0].transform.localPosition = new Vector3(-6.16f, 21.32f, -10.27f);
        posion[1].transform.localPosition = new Vector3(3.923917f, 13.73099f, -10.27f);
        // posion[0] has no rotation assignment, unlike posion[1].
        posion[1].transform.rotation = Quaternion.Euler(0, 0, 9.197001f);

        // The order matters. SetParent keeps the world position by default, so the localPosition
        // written afterwards is what places the wall inside floor_1's space. Reversing the two
        // steps would leave it at a position measured from its old parent.
        alphaWall.transform.SetParent(floor_1.transform);
        // alphaWall is activated each time this floor is built, and nothing in this method
        // deactivates it.
        alphaWall.SetActive(true);
        alphaWall.transform.localPosition = new Vector3(-4.12f, 16.16f, -11.96f);


        turning_block[0].transform.localPosition = new Vector3(3.94f, 20.34f, -10.7f);
        // A 90 degree z rotation turns the local x axis upward, so the longest dimension (x scale
        // 1.567765) stands vertical.
        turning_block[0].transform.rotation = Quaternion.Euler(0, 0, 90);
        turning_block[0].transform.localScale = new Vector3(1.567765f, 0.5581406f, 1.120000f);

        button[0].transform.localPosition = new Vector3(-1.45f, 15.44f, -10.72f);

        wood[0].transform.localPosition = new Vector3(-0.3f, 34.4f, -10.81f);

        // spear[0] and spear[1] share y 5.309999 and z -1.01, placed 2.59 apart in x. None of the
        // four spears gets a rotation here.
        spear[0].transform.localPosition = new Vector3(1.05f, 5.309999f, -1.01f);
        spear[1].transform.localPosition = new Vector3(-1.54f, 5.309999f, -1.01f);
        spear[2].transform.localPosition = new Vector3(-8.89f, 16f, -1.01f);
        spear[3].transform.localPosition = new Vector3(-3.74f, 15.62f, -1.01f);

        cannon[0].transform.localPosition = new Vector3(-0.16f, 3.02f, -21.16247f);
        // cannon[0] and cannon[1] share this depth of -21.16247 and this rotation, close to a half
        // turn about y. cannon[2] and cannon[3] below get no rotation and sit at z -0.05.
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0);
        cannon[1].transform.localPosition = new Vector3(-0.48f, 21.01f, -21.16247f);
        cannon[1].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0);
        cannon[2].transform.localPosition = new Vector3(0.64f, 1.03f, -0.05f);
        cannon[3].transform.localPosition = new Vector3(0.64f, -2.1f, -0.05f);

        // All three spheres share z -10.72576. Only x and y differ.
        sphere[0].transform.localPosition = new Vector3(-2.17f, 11.21f, -10.72576f);
        sphere[1].transform.localPosition = new Vector3(-4.36f, 16.43f, -10.72576f);
        sphere[2].transform.localPosition = new Vector3(-5.97f, 11.18f, -10.72576f);

        n_brick[0].transform.localPosition = new Vector3(0.68f, 3.7f, -10.7f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // n_brick[0] and n_brick[1] share this scale and y within 0.03, forming a pair 2.12 apart
        // in x.
        n_brick[0].transform.localScale = new Vector3(0.78575f, 0.64313f, 1.120000f);

        n_brick[1].transform.localPosition = new Vector3(2.8f, 3.67f, -10.7f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.78575f, 0.64313f, 1.120000f);

        n_brick[2].transform.localPosition = new Vector3(4.03f, 2.7f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.9524705f, 0.64313f, 1.120000f);

        n_brick[3].transform.localPosition = new Vector3(5.53f, 1.62f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[3].transform.localScale = new Vector3(0.9524705f, 0.53554f, 1.120000f);

        n_brick[4].transform.localPosition = new Vector3(-2.84f, 0.09f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.9524705f, 0.5688549f, 1.120000f);

        n_brick[5].transform.localPosition = new Vector3(-1.45f, 1.62f, -10.7f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.9524705f, 0.53554f, 1.120000f);

        n_brick[6].transform.localPosition = new Vector3(-0.6099999f, 2.7f, -10.7f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(0.9524705f, 0.64313f, 1.120000f);

        n_brick[7].transform.localPosition = new Vector3(7.54f, 6.19f, -10.7f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[7].transform.localScale = new Vector3(0.9524705f, 0.64313f, 1.120000f);

        n_brick[8].transform.localPosition = new Vector3(-3.960001f, -1.06f, -10.7f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[8].transform.localScale = new Vector3(0.7857504f, 0.5688549f, 1.120000f);

        n_brick[9].transform.localPosition = new Vector3(8.57f, -0.6f, -11.14f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, -1.879f);
        // n_brick[10] copies this x, rotation and scale, so the two form a column 3.13 apart
        // vertically (2.53 minus -0.6).
        n_brick[9].transform.localScale = new Vector3(1.225001f, 1.000000f, 1.879508f);

        n_brick[10].transform.localPosition = new Vector3(8.570002f, 2.53f, -11.14f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, -1.879f);
        n_brick[10].transform.localScale = new Vector3(1.225001f, 1.000000f, 1.879508f);

        n_brick[11].transform.localPosition = new Vector3(-8.821f, 5.19f, -11.14f);
        n_brick[11].transform.rotation = Quaternion.Euler(2.813f, 0, -0.8790001f);
        n_brick[11].transform.localScale = new Vector3(1.225001f, 1.000000f, 2.119887f);

        n_brick[12].transform.localPosition = new Vector3(-1.6f, 15.22f, -11.122f);
        n_brick[12].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[12].transform.localScale = new Vector3(0.76375f, 1.000000f, 1.64989f);

        n_brick[13].transform.localPosition = new Vector3(-3.58f, 10.19f, -10.97509f);
        // The z angle -449.889 equals -89.889 after adding 360. The local y axis therefore points
        // almost along world +x, and the 12.96552 y scale becomes a long, nearly horizontal bar.
        n_brick[13].transform.rotation = Quaternion.Euler(-4.479f, 0, -449.889f);
        n_brick[13].transform.localScale = new Vector3(0.3416272f, 12.96552f, 1.264244f);

        n_brick[14].transform.localPosition = new Vector3(4.67f, 13.56f, -10.97509f);
        // -440.251 on z equals -80.251 after adding 360. The 4.898931 y scale again lies close to
        // horizontal, with a steeper tilt than n_brick[13].
        n_brick[14].transform.rotation = Quaternion.Euler(-3.418f, 0, -440.251f);
        n_brick[14].transform.localScale = new Vector3(0.34163f, 4.898931f, 1.26424f);

        n_brick[15].transform.localPosition = new Vector3(-4.97f, 15.31f, -11.122f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[15].transform.localScale = new Vector3(2.57292f, 0.81409f, 1.64989f);

        n_brick[16].transform.localPosition = new Vector3(-9.32f, 12.69f, -11.122f);
        n_brick[16].transform.rotation = Quaternion.Euler(0, 0, 90);
        // A z rotation of 90 makes the 3.955866 x scale run vertically, so this brick stands as a
        // tall column at the left edge (x -9.32).
        n_brick[16].transform.localScale = new Vector3(3.955866f, 0.8140904f, 1.64989f);

        n_brick[17].transform.localPosition = new Vector3(-0.45f, 16.57f, -11.122f);
        n_brick[17].transform.rotation = Quaternion.Euler(0, 0, 90);
        n_brick[17].transform.localScale = new Vector3(2.622002f, 0.6919771f, 1.64989f);

        n_brick[18].transform.localPosition = new Vector3(-9.06f, 23.28f, -11.122f);
        n_brick[18].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[18].transform.localScale = new Vector3(1.000000f, 1.000000f, 1.64989f);

        n_brick[19].transform.localPosition = new Vector3(-7.31f, 21.02f, -10.97509f);
        n_brick[19].transform.rotation = Quaternion.Euler(-4.479f, 0, -449.889f);
        // This rotation and scale repeat n_brick[14]'s short bar length with n_brick[13]'s angle.
        n_brick[19].transform.localScale = new Vector3(0.3416268f, 4.898929f, 1.264244f);

        n_brick[20].transform.localPosition = new Vector3(0.8f, 26.14f, -10.97509f);
        // -449.415 on z equals -89.415. The x tilt of -8.977 is about twice that of the other
        // bars.
        n_brick[20].transform.rotation = Quaternion.Euler(-8.977f, 0, -449.415f);
        n_brick[20].transform.localScale = new Vector3(0.3416302f, 4.898934f, 1.26424f);

        f_brick[0].transform.localPosition = new Vector3(1.68f, 4.79f, -10.7f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(0.9524705f, 0.64313f, 1.120000f);

        f_brick[1].transform.localPosition = new Vector3(-7.373f, -1.89f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(3.7435f, 0.6125f, 1.000000f);

        // Each up[i] field is written just before upDown[i] is placed, for i from 0 to 3. up[0]
        // gets limit 23 and no downCheck. up[1] to up[3] get downCheck true and no limit.
        up[0].limit = 23f;

        upDown[0].transform.localPosition = new Vector3(-1.25f, 20.55f, -10.65f);
        upDown[0].transform.rotation = Quaternion.Euler(-5.438f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.83719f, 0.9165f, 0.94f);

        up[1].downCheck = true;

        upDown[1].transform.localPosition = new Vector3(7.421f, 26.09f, -10.65f);
        // upDown[1] alone gets zero rotation. The other three upDown entries tilt -5.438 about x.
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.83719f, 0.9165f, 0.94f);

        up[2].downCheck = true;

        // upDown[2] and upDown[3] sit at z -10.656, slightly behind upDown[0] and upDown[1] at
        // -10.65.
        upDown[2].transform.localPosition = new Vector3(-3.75f, 26.17f, -10.656f);
        upDown[2].transform.rotation = Quaternion.Euler(-5.438f, 0, 0);
        upDown[2].transform.localScale = new Vector3(0.83719f, 0.9165f, 0.94f);

        up[3].downCheck = true;

        upDown[3].transform.localPosition = new Vector3(4.88f, 26f, -10.656f);
        upDown[3].transform.rotation = Quaternion.Euler(-5.438f, 0, 0);
        upDown[3].transform.localScale = new Vector3(0.83719f, 0.9165f, 0.94f);

        // All eight ladders share z -10.06 and get neither rotation nor scale here, so they keep
        // whatever they already have.
        ladder[0].transform.localPosition = new Vector3(-0.3499999f, -2.87f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(1.78f, -1.35f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(3.88f, -2.87f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(5.83f, 5.15f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(8.48f, 10.48f, -10.06f);
        ladder[5].transform.localPosition = new Vector3(6.51f, 18.17f, -10.06f);
        ladder[6].transform.localPosition = new Vector3(-7.85f, 16.99f, -10.06f);
        ladder[7].transform.localPosition = new Vector3(-5.96f, 25.58f, -10.06f);
    }
    /// <summary>
    /// Builds floor 41. It writes seven count fields and places 14 n_brick, 1 f_brick, 1 ladder, 1
    /// upDown, 5 soward, 5 posion and 2 spear entries. It assigns no cannon, wood, button, sphere
    /// or turning_block counts and does not touch alphaWall.
    /// </summary>
    void Floor_41()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(0.47f, 4.69f, -10.61763f);
        n_brick_count = 14;
        f_brick_count = 1;
        ladder_count = 1;
        posion_count = 5;
        soward_count = 5;
        updown_count = 1;
        spear_count = 2;



        Next_Floor();
        n_brick[0].transform.localPosition = new Vector3(-3.7776f, 5.286375f, -10.66f);
        // n_brick[0], n_brick[6] and n_brick[7] share the x scale 1.252301. Their z angles fall
        // from 44.118 to 24.366 to 4.284 as x moves right, so they step from steep to nearly flat.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 44.118f);
        n_brick[0].transform.localScale = new Vector3(1.252301f, 0.4855768f, 0.9618304f);

        n_brick[1].transform.localPosition = new Vector3(2.87f, -1.58f, -10.61f);
        n_brick[1].transform.rotation = Quaternion.Euler(-3.885f, 0, -1.968f);
        n_brick[1].transform.localScale = new Vector3(0.5224034f, 0.6432824f, 0.7422638f);

        n_brick[2].transform.localPosition = new Vector3(-0.7863998f, -0.90287f, -10.66f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -14.895f);
        n_brick[2].transform.localScale = new Vector3(1.893462f, 0.3783501f, 0.9618308f);

        n_brick[3].transform.localPosition = new Vector3(-7.24f, -1.77f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[3].transform.localScale = new Vector3(3.544548f, 0.7805361f, 0.9618308f);

        n_brick[4].transform.localPosition = new Vector3(5.44f, -1.21f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 17.599f);
        n_brick[4].transform.localScale = new Vector3(1.452984f, 0.37835f, 0.9618304f);

        n_brick[5].transform.localPosition = new Vector3(2.85f, 2.57f, -10.59f);
        // A -90.29501 z angle turns this brick almost exactly upright.
        n_brick[5].transform.rotation = Quaternion.Euler(-3.693f, 0, -90.29501f);
        n_brick[5].transform.localScale = new Vector3(0.6395004f, 0.4553599f, 1.000000f);

        n_brick[6].transform.localPosition = new Vector3(-2.11f, 6.591607f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 24.366f);
        n_brick[6].transform.localScale = new Vector3(1.252301f, 0.4855801f, 0.9618304f);

        n_brick[7].transform.localPosition = new Vector3(-0.2499998f, 7.101607f, -10.66f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 4.284f);
        n_brick[7].transform.localScale = new Vector3(1.252301f, 0.4855800f, 0.9618308f);

        n_brick[8].transform.localPosition = new Vector3(2.329482f, 7.23f, -10.66002f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, -1.548f);
        n_brick[8].transform.localScale = new Vector3(1.982045f, 0.4855799f, 0.9618312f);

        n_brick[9].transform.localPosition = new Vector3(-3.17f, 1.3672f, -10.66f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, 88.397f);
        // 88.397 on z swings the 3.650933 x scale close to vertical, giving a wall about 3.65 tall
        // at x -3.17.
        n_brick[9].transform.localScale = new Vector3(3.650933f, 0.4855801f, 0.9618304f);

        n_brick[10].transform.localPosition = new Vector3(7.0626f, 5.3485f, -10.66f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, 80.512f);
        // At 80.512 degrees this brick leans about 9.5 degrees off vertical on the right side.
        n_brick[10].transform.localScale = new Vector3(1.615844f, 0.4855801f, 0.9618304f);

        n_brick[11].transform.localPosition = new Vector3(-4.39f, -0.1055f, -10.616f);
        // n_brick[1], [11], [12] and [13] share this rotation and nearly the same y and z scale.
        // Here the x scale shrinks from 1.142228 to 0.9246249 to 0.626662 as y rises from -0.1055
        // to 1.34 to 2.7163, giving a narrowing stack.
        n_brick[11].transform.rotation = Quaternion.Euler(-3.885f, 0, -1.968f);
        n_brick[11].transform.localScale = new Vector3(1.142228f, 0.6432801f, 0.7422605f);

        n_brick[12].transform.localPosition = new Vector3(-4.01f, 1.34f, -10.62f);
        n_brick[12].transform.rotation = Quaternion.Euler(-3.885f, 0, -1.968f);
        n_brick[12].transform.localScale = new Vector3(0.9246249f, 0.6432801f, 0.7422608f);

        n_brick[13].transform.localPosition = new Vector3(-3.79f, 2.7163f, -10.61f);
        n_brick[13].transform.rotation = Quaternion.Euler(-3.885f, 0, -1.968f);
        n_brick[13].transform.localScale = new Vector3(0.626662f, 0.6432801f, 0.7422605f);

        f_brick[0].transform.localPosition = new Vector3(7.49f, 8.65f, -10.64703f);
        // 84.80701 on z leaves f_brick[0] almost upright, near the 80.512 degree n_brick[10] on
        // the same side.
        f_brick[0].transform.rotation = Quaternion.Euler(10.118f, 0, 84.80701f);
        f_brick[0].transform.localScale = new Vector3(1.321493f, 0.5411564f, 1.000000f);


        ladder[0].transform.localPosition = new Vector3(-5.27f, 5.49f, -10.14f);

        upDown[0].transform.localPosition = new Vector3(7.85f, -0.99f, -10.68f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.725f, 0, 0);
        // A scale of exactly 1 resets any size this upDown was given by an earlier layout, such as
        // floor 39's 1.057095.
        upDown[0].transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);


        soward[0].transform.localPosition = new Vector3(-0.5699999f, -0.74f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, -19.336f);

        soward[1].transform.localPosition = new Vector3(6.97f, 6.17f, -10.27f);
        // soward[1] and soward[3] lie almost parallel (69.412 and 65.025 degrees) and only 0.9
        // apart in y.
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 69.412f);

        soward[2].transform.localPosition = new Vector3(0.93f, 7.52f, -10.26981f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -2.99f);

        soward[3].transform.localPosition = new Vector3(6.79f, 5.27f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 65.025f);

        soward[4].transform.localPosition = new Vector3(-3.81f, 5.6f, -10.27f);
        // soward[4] is the only sword here with x and y tilt besides its z angle.
        soward[4].transform.rotation = Quaternion.Euler(2.837f, -6.022f, 42.767f);


        posion[0].transform.localPosition = new Vector3(-0.0999999f, -0.89f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, -21.08f);

        posion[1].transform.localPosition = new Vector3(3.28f, 7.56f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(-1.065f, -1.823f, 0.422f);

        posion[2].transform.localPosition = new Vector3(-2.19f, 6.85f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0, 0, 25.988f);

        posion[3].transform.localPosition = new Vector3(3.01f, -1.23f, -10.43f);
        // posion[3]'s angles are all under half a degree, so it is nearly unrotated.
        posion[3].transform.rotation = Quaternion.Euler(0.3131903f, 0.4532801f, 0.4532804f);

        posion[4].transform.localPosition = new Vector3(5.638437f, -0.9037147f, -10.43f);
        posion[4].transform.rotation = Quaternion.Euler(0.201f, 0.513f, 13.701f);


        spear[0].transform.localPosition = new Vector3(5.63f, 8.01f, -1.18f);
        // Both spears face -180 on z at depth -1.18, 4.77 apart in x (10.4 minus 5.63).
        spear[0].transform.rotation = Quaternion.Euler(0, 0, -180);

        spear[1].transform.localPosition = new Vector3(10.4f, 7.91f, -1.18f);
        spear[1].transform.rotation = Quaternion.Euler(0, 0, -180);
    }
}

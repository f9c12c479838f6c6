/*
 * Lays out floors 42 through 46 by hand. Each Floor_N method writes how many of each pooled object
 * the floor uses into the shared count fields, calls Next_Floor, then places those objects by
 * index through their Transforms using fixed coordinates. The counts are always written before
 * Next_Floor runs. In every method each array is indexed only from zero up to its count minus one,
 * so a count and the placements that follow must change together. Some floors also set per-object
 * fields such as spearControls time values and up downCheck flags.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds floor 42 from seven n_brick, three f_brick, one ladder and two wood objects. Count
    /// fields it does not assign, such as updown_count or spear_count, keep whatever value they
    /// already hold when Next_Floor is called.
    /// </summary>
    void Floor_42()
    {
        // Set_Star runs and the star is moved before the counts change and before Next_Floor. The
        // star is the only object in this file placed outside that sequence, and only on this
        // floor.
        Set_Star();
        star.transform.localPosition = new Vector3(8.18f, 7.73f, -10.61763f);

        n_brick_count = 7;
        f_brick_count = 3;
        ladder_count = 1;
        wood_count = 2;

        // Next_Floor is called only after all four counts are assigned. The placements below need
        // each array to hold at least that many entries, e.g. n_brick needs indices 0 through 6
        // for a count of 7.
        Next_Floor();
        // Both wood pieces share y 22.4 and z -10.57 and differ only in x, so they sit side by
        // side at one height.
        wood[0].transform.localPosition = new Vector3(-1.7f, 22.4f, -10.57f);
        wood[1].transform.localPosition = new Vector3(4.03f, 22.4f, -10.57f);

        n_brick[0].transform.localPosition = new Vector3(-3.6f, 5.21f, -10.67051f);
        // Rotation is set in world space while position and scale are local. A Z angle of -90
        // turns the brick a quarter turn, so its x scale of about 1.087 runs along the vertical
        // axis and the 0.534 y scale becomes its width.
        n_brick[0].transform.rotation = Quaternion.Euler(-5.419f, 0, -90);
        n_brick[0].transform.localScale = new Vector3(1.087269f, 0.5342104f, 1);

        // n_brick 1 through 6 repeat the same tilt and scale with an x step of roughly 1.6 to 1.85
        // (e.g. -1.95 to -0.21 is 1.74), forming a row at y 5.21. Their -89.996 differs from brick
        // 0's -90 by a few thousandths of a degree.
        n_brick[1].transform.localPosition = new Vector3(-1.95f, 5.209999f, -10.67051f);
        n_brick[1].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[1].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        n_brick[2].transform.localPosition = new Vector3(-0.21f, 5.209999f, -10.67051f);
        n_brick[2].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[2].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        n_brick[3].transform.localPosition = new Vector3(1.41f, 5.209999f, -10.67051f);
        n_brick[3].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[3].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        n_brick[4].transform.localPosition = new Vector3(3.21f, 5.209999f, -10.67051f);
        n_brick[4].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[4].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        n_brick[5].transform.localPosition = new Vector3(5.07f, 5.209999f, -10.67051f);
        n_brick[5].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[5].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        n_brick[6].transform.localPosition = new Vector3(6.72f, 5.209999f, -10.67051f);
        n_brick[6].transform.rotation = Quaternion.Euler(-5.419f, 0, -89.996f);
        n_brick[6].transform.localScale = new Vector3(1.08727f, 0.53421f, 1);

        f_brick[0].transform.localPosition = new Vector3(8.2f, 5.79f, -10.847f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.424f, 0, -90);
        f_brick[0].transform.localScale = new Vector3(1.721436f, 0.4578905f, 1.203068f);
        
        // A Z angle of -172.319 is about 7.7 degrees short of a half turn, so this long f_brick (x
        // scale 2.87) lies nearly flat, flipped and slightly sloped.
        f_brick[1].transform.localPosition = new Vector3(-6.45f, -1.49f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0, -172.319f);
        f_brick[1].transform.localScale = new Vector3(2.867774f, 0.5342141f, 1);

        f_brick[2].transform.localPosition = new Vector3(-3.65f, 0.32f, -10.635f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0, -175.322f);
        f_brick[2].transform.localScale = new Vector3(1.166622f, 0.3860151f, 0.72259f);

        // Only the ladder's position is set; its rotation and scale are left as they are.
        ladder[0].transform.localPosition = new Vector3(-5.44f, 4.04f, -10.15f);
    }

    /// <summary>
    /// Builds floor 43 with four n_brick, one f_brick, one ladder, three wood, one upDown and one
    /// spear. It neither calls Set_Star nor moves the star.
    /// </summary>
    void Floor_43()
    {
        n_brick_count = 4;
        f_brick_count = 1;
        ladder_count = 1;
        wood_count = 3;
        updown_count = 1;
        spear_count = 1;

        Next_Floor();
        wood[0].transform.localPosition = new Vector3(-4.05f, 15.28f, -10.81f);
        wood[1].transform.localPosition = new Vector3(-0.1200001f, 13.33f, -10.81f);
        wood[2].transform.localPosition = new Vector3(5.16f, 17.53f, -10.81f);

        n_brick[0].transform.localPosition = new Vector3(1.12f, 5.37f, -10.67f);
        // An Euler Z of -360 is a full turn and gives the same rotation as the 0 used by n_brick 1
        // and 2.
        n_brick[0].transform.rotation = Quaternion.Euler(-8.388f, 0, -360);
        n_brick[0].transform.localScale = new Vector3(0.7088175f, 0.6028185f, 1);

        n_brick[1].transform.localPosition = new Vector3(6.4f, 3.57f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(-8.388f, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.7088202f, 0.60282f, 1);

        n_brick[2].transform.localPosition = new Vector3(-2.81f, 0.83f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(-8.388f, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.7088202f, 0.60282f, 1);

        n_brick[3].transform.localPosition = new Vector3(-3.49f, -0.46003f, -10.59f);
        // A Z of -179.977 turns this brick nearly upside down, and its z scale of 0.66 differs
        // from the 1 used by the other bricks here.
        n_brick[3].transform.rotation = Quaternion.Euler(4.179f, 0, -179.977f);
        n_brick[3].transform.localScale = new Vector3(0.8172759f, 0.5184834f, 0.6645005f);

        f_brick[0].transform.localPosition = new Vector3(-7.37f, -1.65f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(-4.178f, 0, 0);
        f_brick[0].transform.localScale = new Vector3(2.970525f, 0.65f, 1);

        ladder[0].transform.localPosition = new Vector3(-0.13f, 3.85f, -10.15f);

        // Spears sit at z -1.18 while most other objects sit near -10.7. The same spear depth
        // recurs on floors 44 and 45.
        spear[0].transform.localPosition = new Vector3(-1.31f, -1.72f, -1.18f);

        // Unlike Floor_44, this floor does not set up[0].downCheck, so that flag keeps its
        // existing value.
        upDown[0].transform.localPosition = new Vector3(8.26f, -0.2f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(-2.849f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.9f, 1, 1);
    }
    /// <summary>
    /// Builds floor 44 with six n_brick, three f_brick, one ladder, four upDown, four spears, one
    /// cannon and two posion. Most placements here use z -11.122 and a z scale near 1.65.
    /// </summary>
    void Floor_44()
    {
        n_brick_count = 6;
        f_brick_count = 3;
        ladder_count = 1;
        updown_count = 4;
        spear_count = 4;
        cannon_count = 1;
        posion_count = 2;

        Next_Floor();
        // The cannon is placed before the bricks, at a z of about 0.042, well away from the
        // -11.122 used by the bricks.
        cannon[0].transform.localPosition = new Vector3(0.05f, 1.24f, 0.04199982f);

        n_brick[0].transform.localPosition = new Vector3(8.03f, 2.73f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[0].transform.localScale = new Vector3(1.225f, 1, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(1.18f, 3.52f, -11.122f);
        // A Z of -178.5 turns the brick almost upside down with a 1.5 degree tilt; n_brick 3
        // repeats the same angle.
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0, -178.5f);
        n_brick[1].transform.localScale = new Vector3(0.7820301f, 0.4027702f, 1.649891f);

        n_brick[2].transform.localPosition = new Vector3(-5.96f, 4.44f, -11.122f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -24.277f);
        n_brick[2].transform.localScale = new Vector3(1.426379f, 0.5991999f, 1.64989f);

        n_brick[3].transform.localPosition = new Vector3(-2.86f, 3.54f, -11.122f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -178.5f);
        n_brick[3].transform.localScale = new Vector3(0.7820302f, 0.4027703f, 1.649891f);

        n_brick[4].transform.localPosition = new Vector3(3.2319f, 3.1142f, -11.122f);
        // -206.788 gives the same orientation as 153.212, a half turn plus about 26.8 degrees.
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -206.788f);
        n_brick[4].transform.localScale = new Vector3(0.6334288f, 0.4027703f, 1.649891f);

        n_brick[5].transform.localPosition = new Vector3(-7.67f, 6f, -11.122f);
        // -357.619 is the same as +2.381, a slight tilt.
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0, -357.619f);
        n_brick[5].transform.localScale = new Vector3(1.053025f, 0.4485971f, 1.64989f);

        f_brick[0].transform.localPosition = new Vector3(-7.37f, -1.68f, -11.122f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0, 0);
        f_brick[0].transform.localScale = new Vector3(3.507725f, 0.6177137f, 1);
        
        f_brick[1].transform.localPosition = new Vector3(-1.35f, 3.03f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1f, 0.65759f, 1.64989f);

        f_brick[2].transform.localPosition = new Vector3(-4.26f, 7.35f, -11.122f);
        // f_brick 2 tilts by +22.261 on Z, the opposite sign to n_brick 2's -24.277.
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0, 22.261f);
        f_brick[2].transform.localScale = new Vector3(1f, 0.4556244f, 1.64989f);

        ladder[0].transform.localPosition = new Vector3(5.24f, 2.13f, -10.15f);

        posion[0].transform.localPosition = new Vector3(-4.08f, -1.32f, -10.27f);
        posion[1].transform.localPosition = new Vector3(-1.1f, 3.43f, -10.27f);

        // The four spears share y -5.69 and z -1.18 and are spaced about 2 apart in x.
        spear[0].transform.localPosition = new Vector3(-7.9f, -5.69f, -1.18f);
        spear[1].transform.localPosition = new Vector3(-5.93f, -5.69f, -1.18f);
        spear[2].transform.localPosition = new Vector3(-3.91f, -5.69f, -1.18f);
        spear[3].transform.localPosition = new Vector3(-1.96f, -5.69f, -1.18f);
        // time values are written in adjacent pairs from index 2: 1, 1, 2, 2, 3, 3 for entries 2
        // through 7. Entries 0 and 1 are not assigned here, and spearControls is indexed past
        // spear_count, so it must hold at least eight entries.
        spearControls[2].time = 1;
        spearControls[3].time = 1;
        spearControls[4].time = 2;
        spearControls[5].time = 2;
        spearControls[6].time = 3;
        spearControls[7].time = 3;

        // Each up entry's downCheck is set to true just before the upDown object of the same index
        // is placed, for indices 0 to 3. up must therefore hold at least four entries.
        up[0].downCheck = true;
        upDown[0].transform.localPosition = new Vector3(-0.99f, 7.41f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.8875f, 1, 1);

        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3(1.81f, 7.4f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.8875f, 1, 1);

        up[2].downCheck = true;
        // upDown 2 and 3 sit at y 6.749996, about 0.65 below entries 0 and 1, with the same 0.8875
        // x scale and an x step of roughly 2.8.
        upDown[2].transform.localPosition = new Vector3(4.58f, 6.749996f, -10.67f);
        upDown[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[2].transform.localScale = new Vector3(0.8875f, 1, 1);

        up[3].downCheck = true;
        upDown[3].transform.localPosition = new Vector3(7.35f, 6.749996f, -10.67f);
        upDown[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[3].transform.localScale = new Vector3(0.8875f, 1, 1);
    }

    /// <summary>
    /// Builds floor 45, the densest here with sixteen n_brick and five ladders, plus one f_brick,
    /// one upDown, three spears, three posion and one shuriken. cannon_count and wood_count are not
    /// assigned.
    /// </summary>
    void Floor_45()
    {
        n_brick_count = 16;
        f_brick_count = 1;
        ladder_count = 5;
        updown_count = 1;
        spear_count = 3;
        posion_count = 3;
        shuriken_count = 1;

        Next_Floor();
        n_brick[0].transform.localPosition = new Vector3(-2.75f, 2.0594f, -10.70f);
        // A Z of 90 stands this brick upright, so its 5.29 x scale becomes a vertical height;
        // n_brick 8 uses the same quarter turn.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 90);
        n_brick[0].transform.localScale = new Vector3(5.286252f, 0.5642598f, 1.12f);

        n_brick[1].transform.localPosition = new Vector3(-7.03f, -1.86f, -10.7f);
        n_brick[1].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[1].transform.localScale = new Vector3(4.189941f, 0.7036993f, 1.12f);

        n_brick[2].transform.localPosition = new Vector3(-1.237433f, 4.90924f, -10.70006f);
        // Several Z angles here go past a full turn: -297.369 equals 62.631, -363.729 equals
        // -3.729, and -435.458 equals -75.458 (-435.458 + 360).
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -297.369f);
        n_brick[2].transform.localScale = new Vector3(1.474619f, 0.4161421f, 1.12f);

        n_brick[3].transform.localPosition = new Vector3(-0.75f, 4.88f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0, -363.729f);
        n_brick[3].transform.localScale = new Vector3(0.4277332f, 0.4253282f, 1.12f);

        n_brick[4].transform.localPosition = new Vector3(-0.3f, 5.4f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0, -435.458f);
        n_brick[4].transform.localScale = new Vector3(1.474621f, 0.4161419f, 1.120001f);

        n_brick[5].transform.localPosition = new Vector3(-4.23f, -0.35f, -10.7f);
        // n_brick 5, 6, 7, 9, 10, 11 and 12 share the -0.827 X tilt and the 0.38615 y scale,
        // differing only in position and width.
        n_brick[5].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[5].transform.localScale = new Vector3(1.34946f, 0.38615f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-3.74f, 0.81f, -10.7f);
        n_brick[6].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[6].transform.localScale = new Vector3(1.113305f, 0.38615f, 1.12f);

        n_brick[7].transform.localPosition = new Vector3(-3.5f, 2.03f, -10.7f);
        n_brick[7].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[7].transform.localScale = new Vector3(0.8071501f, 0.38615f, 1.12f);

        n_brick[8].transform.localPosition = new Vector3(-6.67f, 3.83f, -10.7f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 90f);
        n_brick[8].transform.localScale = new Vector3(3.568222f, 0.5642605f, 1.12f);

        n_brick[9].transform.localPosition = new Vector3(-6.11f, 3.42f, -10.7f);
        n_brick[9].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[9].transform.localScale = new Vector3(0.808622f, 0.38615f, 1.12f);

        n_brick[10].transform.localPosition = new Vector3(-6.32f, 4.87f, -10.7f);
        n_brick[10].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[10].transform.localScale = new Vector3(0.5761421f, 0.38615f, 1.12f);

        n_brick[11].transform.localPosition = new Vector3(-3.73f, 5.85f, -10.7f);
        n_brick[11].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[11].transform.localScale = new Vector3(0.9362279f, 0.38615f, 1.12f);

        n_brick[12].transform.localPosition = new Vector3(-3.33f, 6.89f, -10.7f);
        n_brick[12].transform.rotation = Quaternion.Euler(-0.827f, 0, 0);
        n_brick[12].transform.localScale = new Vector3(0.4330066f, 0.38615f, 1.12f);

        n_brick[13].transform.localPosition = new Vector3(3.728451f, 4.553499f, -10.7f);
        n_brick[13].transform.rotation = Quaternion.Euler(0, 0, 36.168f);
        n_brick[13].transform.localScale = new Vector3(4.293595f, 0.5642605f, 1.120001f);

        n_brick[14].transform.localPosition = new Vector3(0.07f, 9.73f, -10.7f);
        n_brick[14].transform.rotation = Quaternion.Euler(0f, 0, -24.132f);
        n_brick[14].transform.localScale = new Vector3(4.695021f, 0.56426f, 1.12f);

        // This brick is deeper than the rest (z scale 2.03) and sits at z -11.036 instead of
        // -10.7.
        n_brick[15].transform.localPosition = new Vector3(-7.19f, 11.09f, -11.03604f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[15].transform.localScale = new Vector3(3.954213f, 0.6581681f, 2.028148f);

        f_brick[0].transform.localPosition = new Vector3(5.12f, 14.98f, -10.678f);
        f_brick[0].transform.rotation = Quaternion.Euler(5.362f, 0, -180.018f);
        f_brick[0].transform.localScale = new Vector3(1.4633f, 0.8999f, 1);

        ladder[0].transform.localPosition = new Vector3(6.47f, 1.78f, -10.15f);

        // Ladders 1 to 4 share y 15.79 and z -10.15 and form a row at x -2.97, -0.57, 1.77 and
        // 7.75; ladder 0 sits far lower at y 1.78.
        ladder[1].transform.localPosition = new Vector3(-0.57f, 15.79f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(-2.97f, 15.79f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(1.77f, 15.79f, -10.15f);
        ladder[4].transform.localPosition = new Vector3(7.75f, 15.79f, -10.15f);

        posion[0].transform.localPosition = new Vector3(4.87f, 15.49f, -10.43f);
        posion[1].transform.localPosition = new Vector3(3.376724f, 4.721931f, -10.43f);
        // posion 1 and 2 get a Z rotation of 31.711. posion 0 gets no rotation and keeps its
        // current one.
        posion[1].transform.rotation = Quaternion.Euler(0, 0, 31.711f);
        posion[2].transform.localPosition = new Vector3(4.23f, 5.3f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0, 0, 31.711f);

        spear[0].transform.localPosition = new Vector3(-6.23f, -4.92f, -1.18f);
        spear[1].transform.localPosition = new Vector3(-0.77f, -6.03f, -1.18f);
        spear[2].transform.localPosition = new Vector3(-3.85f, -6.03f, -1.18f);
        // Pairs again start at index 2, with times 2, 2, 1, 1 for entries 2 to 5; with three
        // spears this reaches index 5.
        spearControls[2].time = 2;
        spearControls[3].time = 2;
        spearControls[4].time = 1;
        spearControls[5].time = 1;

        // This upDown has a -4 X tilt and a non-uniform scale of 0.96, 1.09 and 1.29. As in
        // Floor_43, its up entry's downCheck is not set.
        upDown[0].transform.localPosition = new Vector3(8.53f, 2.16f, -10.73f);
        upDown[0].transform.rotation = Quaternion.Euler(-4f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.9587196f, 1.093403f, 1.286351f);

        shuriken[0].transform.localPosition = new Vector3(-3.86f, 15.83f, -10.88f);

    }

    /// <summary>
    /// Builds floor 46 with ten n_brick, three f_brick, two ladders, two cannons and one each of
    /// upDown, shuriken, spear, posion and soward. It is the only floor in this file that sets
    /// soward_count.
    /// </summary>
    void Floor_46()
    {
        n_brick_count = 10;
        f_brick_count = 3;
        ladder_count = 2;
        updown_count = 1;
        shuriken_count = 1;
        spear_count = 1;
        cannon_count = 2;
        posion_count = 1;
        soward_count = 1;

        Next_Floor();
        cannon[0].transform.localPosition = new Vector3(-1.72f, 1.07f, 0.04199982f);
        // cannon 1 gets a Y angle of -180.785, turning it about half way around the vertical axis,
        // plus a small 4.989 X tilt. It sits at z -21.16 rather than cannon 0's 0.042.
        cannon[1].transform.localPosition = new Vector3(6.62f, -1.85f, -21.16247f);
        cannon[1].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);

        n_brick[0].transform.localPosition = new Vector3(3.47f, -0.59f, -10.7f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[0].transform.localScale = new Vector3(1.507688f, 0.6375f, 1f);

        n_brick[1].transform.localPosition = new Vector3(6.1989f, 2.63f, -11.649f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[1].transform.localScale = new Vector3(1.225f, 0.5315625f, 2.253866f);

        n_brick[2].transform.localPosition = new Vector3(-7.0111f, -1.88f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[2].transform.localScale = new Vector3(3.839284f, 0.5625f, 1f);

        // n_brick 3 and 7 share the -7.188 X tilt and the 0.55 by 0.42298 scale.
        n_brick[3].transform.localPosition = new Vector3(5.6889f, 5.523472f, -10.66811f);
        n_brick[3].transform.rotation = Quaternion.Euler(-7.188f, 0f, 0f);
        n_brick[3].transform.localScale = new Vector3(0.55f, 0.42298f, 1f);

        n_brick[4].transform.localPosition = new Vector3(6.0489f, -1.41f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.5577993f, 0.5480348f, 1);

        n_brick[5].transform.localPosition = new Vector3(-2.069757f, 0.48f, -11.122f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[5].transform.localScale = new Vector3(1.282392f, 0.82302f, 1.64989f);

        n_brick[6].transform.localPosition = new Vector3(-1.3311f, 5.57f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[6].transform.localScale = new Vector3(2.3625f, 0.68614f, 1f);

        n_brick[7].transform.localPosition = new Vector3(4.9889f, 7.07f, -10.72f);
        n_brick[7].transform.rotation = Quaternion.Euler(-7.188f, 0f, 0f);
        n_brick[7].transform.localScale = new Vector3(0.55f, 0.42298f, 1f);

        // n_brick 8 and 9 share x -2.5811 and a -90 Z turn and are stacked at y 3.12 and 5.42, so
        // their x scales set their vertical extent.
        n_brick[8].transform.localPosition = new Vector3(-2.5811f, 3.12f, -10.67f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[8].transform.localScale = new Vector3(0.6205525f, 0.54803f, 1f);

        n_brick[9].transform.localPosition = new Vector3(-2.5811f, 5.42f, -10.67f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[9].transform.localScale = new Vector3(0.47413f, 0.54803f, 1f);

        f_brick[0].transform.localPosition = new Vector3(8.6689f, -1.25f, -10.67f);
        // A Z of -90.06901 turns this f_brick a quarter turn, so its 2.2 y scale lies along the
        // horizontal axis.
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0, -90.06901f);
        f_brick[0].transform.localScale = new Vector3(0.45002f, 2.2f, 1f);

        f_brick[1].transform.localPosition = new Vector3(7.8489f, 7.69f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -69.869f);
        f_brick[1].transform.localScale = new Vector3(0.2823177f, 1.274209f, 1f);

        f_brick[2].transform.localPosition = new Vector3(3.78f, 3.35f, -10.76f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0, -179.727f);
        f_brick[2].transform.localScale = new Vector3(1.352961f, 0.4126902f, 1f);

        ladder[0].transform.localPosition = new Vector3(8.53f, 2.65f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-4.01f, 4.81f, -10.15f);

        posion[0].transform.localPosition = new Vector3(3.75f, -0.27f, -10.43f);

        soward[0].transform.localPosition = new Vector3(0.05f, 5.99f, -10.43f);

        // This spear sits at z -0.98943 rather than the -1.18 used on earlier floors, and no
        // spearControls time is set on this floor.
        spear[0].transform.localPosition = new Vector3(-4.55f, -5.4f, -0.98943f);

        upDown[0].transform.localPosition = new Vector3(-4.1911f, -0.73f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // Rotation and scale are written even at their identity values, replacing whatever values
        // the Transform already holds.
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);
        
        // The shuriken is placed last, and only its position is set.
        shuriken[0].transform.localPosition = new Vector3(0.74f, 6.44f, -10.76f);
    }
}

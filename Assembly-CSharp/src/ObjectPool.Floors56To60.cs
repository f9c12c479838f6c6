/*
 * Lays out floors 56 to 60 by reusing pooled level pieces. Each Floor_ method first assigns how
 * many of each piece kind the floor uses, then calls Next_Floor, and only then places pieces by
 * array index with a local position and, for many pieces, a rotation and local scale. The counts
 * are fields shared with the rest of the partial class, and each method writes only the counts it
 * lists, so any other count holds whatever value it already had when Next_Floor runs. In every
 * method here, each index written stays below the count assigned before Next_Floor, e.g.
 * n_brick[0] to n_brick[6] with n_brick_count = 7 in Floor_56.
 */
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds floor 56 from ten counts. It is the only floor here that sets both cannon_count and
    /// wood_count.
    /// </summary>
    private void Floor_56()
    {
        // These counts are all assigned before the Next_Floor call below, and every index used
        // afterwards fits under them: seven n_brick, three f_brick, seven soward and so on.
        n_brick_count = 7;
        f_brick_count = 3;
        ladder_count = 3;
        spear_count = 1;

        shuriken_count = 2;
        posion_count = 1;
        soward_count = 7;
        cannon_count = 1;
        updown_count = 2;
        wood_count = 1;


        // Every transform write in this method comes after this call, so whatever Next_Floor does
        // with the counts above is finished before any piece is moved.
        Next_Floor();
        // wood[0] sits well above the rest of this floor: y 16.48, against a highest brick or
        // soward of 10.12.
        wood[0].transform.localPosition = new Vector3(-4.94f, 16.48f, -10.81f);

        // Only the cannon's position is written; its rotation and scale are left as they are,
        // unlike in Floor_60. Its z of about 0.04 is far from the roughly -10.7 depth the bricks
        // use.
        cannon[0].transform.localPosition = new Vector3(-10.47f, -0.75f, 0.04199982f);
        //Bricks
        n_brick[0].transform.localPosition = new Vector3(-2.439001f, 0.71f, -11.14f);
        // Bricks are written as position, then rotation, then scale. Rotation goes through
        // transform.rotation, which Unity treats as a world-space angle, while localPosition and
        // localScale are relative to the parent.
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // Only z is scaled here, by 1.5711, so the brick keeps its base width and height.
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.5711f);

        n_brick[1].transform.localPosition = new Vector3(-2.11f, 5.27f, -10.67f);
        // The -12.237 degree z angle slopes this brick, and the small 0.466 degree x angle also
        // tips it slightly out of its plane.
        n_brick[1].transform.rotation = Quaternion.Euler(0.466f, 0f, -12.237f);
        n_brick[1].transform.localScale = new Vector3(1.180568f, 0.32971f, 1f);

        n_brick[2].transform.localPosition = new Vector3(-5.8f, 9.09f, -10.66f);
        // After wrapping by 360, -269.991 degrees on z is about +90.009, so this is a quarter turn
        // opposite in sense to the -90 bricks below.
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, -269.991f);
        n_brick[2].transform.localScale = new Vector3(2.490055f, 0.6963536f, 1f);

        n_brick[3].transform.localPosition = new Vector3(0.8208438f, 3.119999f, -10.66607f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -89.994f);
        n_brick[3].transform.localScale = new Vector3(1.923316f, 0.2396102f, 1f);

        // n_brick[4], [5] and [6] share x 3.46 and a -90 degree turn. They stack at y 0.39, 3.3824
        // and 6.1, with lengths 0.442, 1.022 and 0.442 along their turned x axis.
        n_brick[4].transform.localPosition = new Vector3(3.46f, 3.3824f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[4].transform.localScale = new Vector3(1.022415f, 0.2396101f, 1f);

        n_brick[5].transform.localPosition = new Vector3(3.46f, 6.1f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[5].transform.localScale = new Vector3(0.4421353f, 0.2396102f, 1f);

        n_brick[6].transform.localPosition = new Vector3(3.46f, 0.39f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, -89.994f);
        n_brick[6].transform.localScale = new Vector3(0.44214f, 0.2396101f, 1f);

        // Foot
        f_brick[0].transform.localPosition = new Vector3(0.2700001f, -1.793f, -10.67f);
        // f_brick[0] and f_brick[2] share y -1.793 and a height scale of 0.875, the same values
        // Floor_59 uses for its three ground-level foot bricks.
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(2.383786f, 0.875f, 1f);

        f_brick[1].transform.localPosition = new Vector3(1.663892f, 7.430565f, -10.66143f);
        // After wrapping, -189.048 degrees on z is 170.952, just short of a half turn, with a
        // 2.223 degree tilt on x as well.
        f_brick[1].transform.rotation = Quaternion.Euler(2.223f, 0f, -189.048f);
        f_brick[1].transform.localScale = new Vector3(3.125f, 0.6734712f, 1f);

        f_brick[2].transform.localPosition = new Vector3(-7.92f, -1.793f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[2].transform.localScale = new Vector3(2.711561f, 0.875f, 1f);


        //Ladder
        ladder[0].transform.localPosition = new Vector3(1.991f, 2.08f, -10.15f);
        // Ladders get only a position. All sit at z -10.15, about 0.5 nearer zero than the brick
        // plane at -10.66 to -10.67.
        ladder[1].transform.localPosition = new Vector3(6.99f, 2.08f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(8.54f, 6.48f, -10.15f);

        // Spear

        spear[0].transform.localPosition = new Vector3(-0.1889f, -5.74f, -1.18f);


        //Shuriken

        repeatMovements[0].left_Limit = 2;
        // Both limits of repeatMovements[0] are written before shuriken[0] is placed, and its x of
        // 12.36 lies inside the 2 to 15.5 span.
        repeatMovements[0].right_Limit = 15.5f;
        shuriken[0].transform.localPosition = new Vector3(12.36f, 4.85f, -10.47f);

        // Index 1 gets the same 2 to 15.5 span, and shuriken[1] at x 8.42 also falls inside it.
        // Floor_57 and Floor_60 write no limits at all.
        repeatMovements[1].left_Limit = 2;
        repeatMovements[1].right_Limit = 15.5f;
        shuriken[1].transform.localPosition = new Vector3(8.42f, 1.71f, -10.47f);

        // UpDown

        upDown[0].transform.localPosition = new Vector3(-4.9f, -0.67f, -10.67f);
        // Only the x scale of the upDown pieces differs from 1: 0.9 here and 0.9625 for upDown[1].
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.9f, 1, 1);

        upDown[1].transform.localPosition = new Vector3(-4.19f, 6.37f, -10.67f);
        // This one is tipped -7.105 degrees about x rather than turned in the z plane.
        upDown[1].transform.rotation = Quaternion.Euler(-7.105f, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.9625f, 1, 1);

        // Poison

        posion[0].transform.localPosition = new Vector3(-0.03399992f, 8.089f, -10.43f);
        // Uses the same -9.04 degree z turn as soward[0] below.
        posion[0].transform.rotation = Quaternion.Euler(0f, 0f, -9.04f);

        //Soward
        soward[0].transform.localPosition = new Vector3(1.95f, 7.803f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, -9.04f);
        // soward[1] to soward[3] share x 0.63 and a 90 degree turn, stepping down in y from 3.07
        // to 2.21 to 1.4, gaps of 0.86 and 0.81. soward[4] to soward[6] repeat the pattern at x
        // -5.38 turned -90 degrees, from 10.12 to 9.26 to 8.45.
        soward[1].transform.localPosition = new Vector3(0.63f, 3.07f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        soward[2].transform.localPosition = new Vector3(0.63f, 2.21f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        soward[3].transform.localPosition = new Vector3(0.63f, 1.4f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0f, 0f, 90f);

        soward[4].transform.localPosition = new Vector3(-5.38f, 10.12f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        soward[5].transform.localPosition = new Vector3(-5.38f, 9.26f, -10.27f);
        soward[5].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        soward[6].transform.localPosition = new Vector3(-5.38f, 8.45f, -10.27f);
        soward[6].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
    }

    /// <summary>
    /// Builds floor 57 from eight counts. spear_count and cannon_count are not written here.
    /// </summary>
    private void Floor_57()
    {
        n_brick_count = 6;
        f_brick_count = 3;
        ladder_count = 3;

        shuriken_count = 2;
        posion_count = 2;
        soward_count = 3;
        updown_count = 2;
        wood_count = 1;



        Next_Floor();
        // wood[0] again sits highest on the floor, at y 14.41.
        wood[0].transform.localPosition = new Vector3(1.49f, 14.41f, -10.81f);



        // Brick
        n_brick[0].transform.localPosition = new Vector3(-1.7f, 4.54f, -10.67f);
        // n_brick[0], [4] and [5] form a column at x -1.7, each turned -90 degrees, at y 4.54, 1.9
        // and 7.97.
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[0].transform.localScale = new Vector3(1.348082f, 0.2396055f, 1f);

        n_brick[1].transform.localPosition = new Vector3(-4.4642f, 3.71f, -10.66f);
        // n_brick[1] and n_brick[3] are near twins at x about -4.464, both turned +90 degrees,
        // with scales differing only in the sixth decimal. They sit 2.59 apart in y, at 3.71 and
        // 1.12.
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[1].transform.localScale = new Vector3(0.9140734f, 0.6102934f, 1f);

        n_brick[2].transform.localPosition = new Vector3(2.66f, 1.894252f, -10.67f);
        // This brick is tilted -10.992 degrees about x instead of being turned on z.
        n_brick[2].transform.rotation = Quaternion.Euler(-10.992f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(0.8257173f, 0.6125f, 1f);

        n_brick[3].transform.localPosition = new Vector3(-4.464202f, 1.12f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        n_brick[3].transform.localScale = new Vector3(0.9140707f, 0.6102906f, 1f);

        n_brick[4].transform.localPosition = new Vector3(-1.7f, 1.9f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[4].transform.localScale = new Vector3(0.4953157f, 0.2396102f, 1f);

        n_brick[5].transform.localPosition = new Vector3(-1.7f, 7.97f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[5].transform.localScale = new Vector3(1.03699f, 0.2396102f, 1f);


        // Foot

        f_brick[0].transform.localPosition = new Vector3(-2.74f, -1.45f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(2.248043f, 1f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-7.84f, -1.5895f, -10.7f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 1.423f);
        // This foot brick alone is scaled on z, by 1.12. It also has a slight 1.423 degree z turn
        // and sits at z -10.7.
        f_brick[1].transform.localScale = new Vector3(2.660782f, 0.7345627f, 1.12f);


        f_brick[2].transform.localPosition = new Vector3(4.715869f, -1.216885f, -10.66963f);
        // A -180 degree z turn flips this brick, and the -1.84 degree x angle adds a small tilt.
        f_brick[2].transform.rotation = Quaternion.Euler(-1.84f, 0f, -180f);
        f_brick[2].transform.localScale = new Vector3(0.8339029f, 0.69f, 1f);

        //Ladder

        ladder[0].transform.localPosition = new Vector3(-5.63f, 3.02f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(4.63f, 2.5f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(6.37f, 3.76f, -10.15f);

        // Shuriken
        shuriken[0].transform.localPosition = new Vector3(4f, 2.71f, -10.47f);
        // Both shurikens are only positioned here. The repeatMovements limits are not written in
        // this method.
        shuriken[1].transform.localPosition = new Vector3(10.19f, 6.01f, -10.47f);

        // UpDown
        upDown[0].transform.localPosition = new Vector3(0.75f, -1.09861f, -10.67f);
        // Identity rotation and unit scale are written explicitly, so the result does not depend
        // on what Floor_56 or anything else last wrote to upDown[0].
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);


        upDown[1].transform.localPosition = new Vector3(7.84f, 3.77f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);


        // Poison
        posion[0].transform.localPosition = new Vector3(-1.87f, 3.87f, -10.43f);
        // posion[0] (+90) and posion[1] (-90) sit at x -1.87 and -4.22, close to the brick columns
        // at -1.7 and -4.464.
        posion[0].transform.rotation = Quaternion.Euler(0f, 0f, 90f);

        posion[1].transform.localPosition = new Vector3(-4.22f, 3.872803f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(0f, 0f, -90f);

        //Soward
        soward[0].transform.localPosition = new Vector3(-4.24f, 1.8f, -10.27f);
        // soward pieces pair by x: those at -4.24 turn -90 degrees and the one at -1.88 turns +90.
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, -90f);

        soward[1].transform.localPosition = new Vector3(-1.88f, 1.87f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, 90f);

        soward[2].transform.localPosition = new Vector3(-4.24f, 0.94f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, -90f);


    }

    /// <summary>
    /// Builds floor 58 from three counts: three plain bricks, two ladders and two rotate bricks.
    /// Every other count is left unwritten here.
    /// </summary>
    private void Floor_58()
    {
        n_brick_count = 3;
        ladder_count = 2;
        rotate_brick_count = 2;

        Next_Floor();


        n_brick[0].transform.localPosition = new Vector3(-6.96f, -2.264f, -11.03604f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // n_brick[0] and n_brick[2] share y -2.264, a height scale of 1.3029 and a z scale of
        // about 2.028. n_brick[1] is a smaller block at -3.53, -0.79 between them.
        n_brick[0].transform.localScale = new Vector3(3.401473f, 1.3029f, 2.028148f);

        n_brick[1].transform.localPosition = new Vector3(-3.53f, -0.79f, -11.03604f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(0.7493778f, 0.7001394f, 2.02815f);

        n_brick[2].transform.localPosition = new Vector3(2.0033f, -2.264f, -11.03604f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(6.404287f, 1.3029f, 2.02815f);

        //Ladder

        ladder[0].transform.localPosition = new Vector3(2.22f, 2.86f, -10.15f);
        // The two ladders climb from y 2.86 to 6.42 on the right side of the floor.
        ladder[1].transform.localPosition = new Vector3(7.82f, 6.42f, -10.15f);

        //Rotate Brick

        rotate_brick[0].transform.localPosition = new Vector3(-0.19f, 0.3f, -10.678f);

        // Rotate bricks get only a position, here at z -10.678, and no rotation or scale is
        // written in any floor here.
        rotate_brick[1].transform.localPosition = new Vector3(5.26f, 2.93f, -10.678f);

    }

    /// <summary>
    /// Builds floor 59 from five counts. It adds rotate bricks and spears on top of bricks, foot
    /// bricks and ladders.
    /// </summary>
    private void Floor_59()
    {
        n_brick_count = 2;
        f_brick_count = 5;
        ladder_count = 2;
        rotate_brick_count = 3;

        // Three spears here, against one in Floor_56 and four in Floor_60.
        spear_count = 3;

        Next_Floor();

        n_brick[0].transform.localPosition = new Vector3(-2.9f, 3.2f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // The two plain bricks are unrotated, with heights of about 0.438, at y 3.2 and 3.38.
        n_brick[0].transform.localScale = new Vector3(0.7435341f, 0.4379987f, 1f);

        n_brick[1].transform.localPosition = new Vector3(2.94f, 3.38f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(0.6320007f, 0.438f, 1f);

        // Foot
        f_brick[0].transform.localPosition = new Vector3(-7.41f, -1.793f, -10.78f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // f_brick[0] to f_brick[2] line the ground at y -1.793 and z -10.78, centred at x -7.41,
        // -0.41 and 6.79, steps of 7.0 and 7.2.
        f_brick[0].transform.localScale = new Vector3(3.327501f, 0.875f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-0.4100001f, -1.793f, -10.78f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(3.516687f, 0.875f, 1f);

        f_brick[2].transform.localPosition = new Vector3(6.79f, -1.793f, -10.78f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[2].transform.localScale = new Vector3(2.986129f, 0.875f, 1f);

        f_brick[3].transform.localPosition = new Vector3(-5.96f, 2.39f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // f_brick[3] and f_brick[4] are raised ledges at y 2.39 and 7.16, back at z -10.67.
        f_brick[3].transform.localScale = new Vector3(1.694701f, 0.75465f, 1f);

        f_brick[4].transform.localPosition = new Vector3(2.5f, 7.16f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[4].transform.localScale = new Vector3(2.311678f, 0.584816f, 1f);


        //Ladder

        ladder[0].transform.localPosition = new Vector3(8.66f, 1.79f, -10.15f);
        // ladder[1] sits on the far left at x -8.45, opposite ladder[0] at 8.66.
        ladder[1].transform.localPosition = new Vector3(-8.45f, 5.66f, -10.15f);

        // Spear
        spear[0].transform.localPosition = new Vector3(-6.23f, 2.12f, -1.18f);
        // Spears step left by 2.71: from x -6.23 to -8.94 to -11.65, at y about 2.06 to 2.12.
        spear[1].transform.localPosition = new Vector3(-8.94f, 2.06f, -1.18f);
        spear[2].transform.localPosition = new Vector3(-11.65f, 2.059999f, -1.18f);


        // Rotate
        rotate_brick[0].transform.localPosition = new Vector3(5.373434f, 2.237849f, -10.62353f);

        // These three rotate bricks use slightly different depths: -10.62353, -10.67021 and
        // -10.67.
        rotate_brick[1].transform.localPosition = new Vector3(0.5755395f, 2.340967f, -10.67021f);

        rotate_brick[2].transform.localPosition = new Vector3(7.42f, 7.226223f, -10.67f);
    }

    /// <summary>
    /// Builds floor 60, the tallest here, with pieces placed up to y 28.61. It sets seven counts,
    /// including sixteen n_brick and six rotate_brick.
    /// </summary>
    private void Floor_60()
    {
        n_brick_count = 16;
        ladder_count = 5;
        spear_count = 4;
        shuriken_count = 3;
        cannon_count = 1;
        posion_count = 2;
        rotate_brick_count = 6;


        Next_Floor();
        cannon[0].transform.localPosition = new Vector3(-0.01f, 21.73f, -21.16247f);
        // A -180.785 degree y angle turns the cannon nearly half round about the vertical. Its z
        // of -21.16 puts it far behind the brick plane.
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);
        //Brick
        n_brick[0].transform.localPosition = new Vector3(-7.34f, -1.72f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(3.073547f, 0.6679688f, 1f);

        n_brick[1].transform.localPosition = new Vector3(0.01999998f, -1.27f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        // n_brick[1], [2] and [3] share a scale of 0.5875 by 0.68614 at y -1.27, at x 0.02, 3.2
        // and -2.15. n_brick[4] at 1.65 is narrower, at 0.3525.
        n_brick[1].transform.localScale = new Vector3(0.5875f, 0.68614f, 1f);

        n_brick[2].transform.localPosition = new Vector3(3.2f, -1.27f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.5875f, 0.68614f, 1f);

        n_brick[3].transform.localPosition = new Vector3(-2.15f, -1.27f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[3].transform.localScale = new Vector3(0.5875f, 0.68614f, 1f);

        n_brick[4].transform.localPosition = new Vector3(1.65f, -1.27f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.3525f, 0.68614f, 1f);

        n_brick[5].transform.localPosition = new Vector3(-6.85f, 10.23f, -10.89f);
        n_brick[5].transform.rotation = Quaternion.Euler(-4.63f, 0, 0);
        // This brick has a -4.63 degree x tilt and a 1.12 z scale, and sits at z -10.89.
        n_brick[5].transform.localScale = new Vector3(3.192264f, 0.8242395f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(0.49f, 14.18f, -10.5f);
        n_brick[6].transform.rotation = Quaternion.Euler(-5.483f, 0, 0);
        n_brick[6].transform.localScale = new Vector3(1.010423f, 0.3783519f, 0.9618304f);

        n_brick[7].transform.localPosition = new Vector3(3.58f, 13.86f, -10.33f);
        n_brick[7].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        // n_brick[7], [9] and [10] share a -6.612 degree x tilt, near-equal scales, y 13.86 and z
        // -10.33, at x 3.58, -1.65 and -3.2. n_brick[8] has the same tilt but sits higher, at
        // 16.86.
        n_brick[7].transform.localScale = new Vector3(0.5796176f, 0.55033f, 0.9618304f);

        n_brick[8].transform.localPosition = new Vector3(8.2f, 16.86f, -10.67f);
        n_brick[8].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        n_brick[8].transform.localScale = new Vector3(0.6170523f, 0.55033f, 0.9618304f);

        n_brick[9].transform.localPosition = new Vector3(-1.65f, 13.86f, -10.33f);
        n_brick[9].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        n_brick[9].transform.localScale = new Vector3(0.5796202f, 0.55033f, 0.9618304f);

        n_brick[10].transform.localPosition = new Vector3(-3.2f, 13.86f, -10.33f);
        n_brick[10].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        n_brick[10].transform.localScale = new Vector3(0.5796202f, 0.55033f, 0.9618304f);

        n_brick[11].transform.localPosition = new Vector3(-8.67f, 23.98f, -11.122f);
        n_brick[11].transform.rotation = Quaternion.Euler(0, 0, -2.117f);
        n_brick[11].transform.localScale = new Vector3(1.257347f, 1.073724f, 1.8647f);

        n_brick[12].transform.localPosition = new Vector3(-0.61578f, 22.5673f, -10.67f);
        n_brick[12].transform.rotation = Quaternion.Euler(0, 0, 19.008f);
        // n_brick[12] and n_brick[15] share a 19.008 degree z angle and a height of about 0.5197,
        // but differ in length: 2.22862 against 1.19262.
        n_brick[12].transform.localScale = new Vector3(2.22862f, 0.5196955f, 1f);

        n_brick[13].transform.localPosition = new Vector3(-2.26f, 26.92f, -10.962f);
        // This one slopes the other way, at -26.816 degrees, with n_brick[14] next sloping back at
        // 18.169.
        n_brick[13].transform.rotation = Quaternion.Euler(0, 0, -26.816f);
        n_brick[13].transform.localScale = new Vector3(1.375265f, 0.45717f, 1f);

        n_brick[14].transform.localPosition = new Vector3(1.42f, 27.86f, -10.68f);
        n_brick[14].transform.rotation = Quaternion.Euler(1.059f, 0, 18.169f);
        n_brick[14].transform.localScale = new Vector3(1.459898f, 0.4116399f, 1f);

        n_brick[15].transform.localPosition = new Vector3(0.84f, 24.74f, -10.67f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 0, 19.008f);
        n_brick[15].transform.localScale = new Vector3(1.19262f, 0.5196999f, 1f);

        //Ladder
        ladder[0].transform.localPosition = new Vector3(-4.1f, 3.36f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(5.93f, 8.65f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(0.59f, 17.79f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(-5.2f, 14.19f, -10.15f);
        // The top ladder, at y 25.06, reaches the upper slanted bricks.
        ladder[4].transform.localPosition = new Vector3(7.96f, 25.06f, -10.15f);


        // Spear
        spear[0].transform.localPosition = new Vector3(-7.02f, 5.07f, -1.18f);
        spear[1].transform.localPosition = new Vector3(-1.65f, 5.03f, -1.18f);
        spear[2].transform.localPosition = new Vector3(-0.65f, 18.32f, -0.19f);
        // This is the only spear here with a rotation, -10.161 degrees about x, and its z of -0.19
        // differs from the -1.18 the other spears use.
        spear[2].transform.rotation = Quaternion.Euler(-10.161f, 0, 0);
        spear[3].transform.localPosition = new Vector3(2.56f, 16.45f, -1.18f);


        // Shuriken
        shuriken[0].transform.localPosition = new Vector3(1.79f, 2.57f, -10.47f);
        shuriken[1].transform.localPosition = new Vector3(1.03f, 14.98f, -10.47f);
        // shuriken[2] at y 28.61 is the highest piece placed on this floor.
        shuriken[2].transform.localPosition = new Vector3(-0.860014f, 28.61014f, -10.47f);


        // Poison
        posion[0].transform.localPosition = new Vector3(0.12f, -0.88f, -10.43f);

        // The two posion pieces sit 0.39 above the y -1.27 blocks at x 0.02 and 3.2, offset by
        // only about 0.1 in x.
        posion[1].transform.localPosition = new Vector3(3.3f, -0.8799992f, -10.43f);

        // Rotate Brick

        rotate_brick[0].transform.localPosition = new Vector3(-1.71f, 4.35f, -10.88f);

        // rotate_brick[0] to rotate_brick[2] share y 4.35 at x -1.71, 1.68 and 5.1, steps of 3.39
        // and 3.42. All six sit at z -10.88.
        rotate_brick[1].transform.localPosition = new Vector3(1.68f, 4.35f, -10.88f);

        rotate_brick[2].transform.localPosition = new Vector3(5.1f, 4.35f, -10.88f);

        rotate_brick[3].transform.localPosition = new Vector3(1.03f, 9.61f, -10.88f);

        rotate_brick[4].transform.localPosition = new Vector3(-2.79f, 18.88f, -10.88f);

        // The last rotate brick is placed up at y 20.34, on the left near the upper ladders.
        rotate_brick[5].transform.localPosition = new Vector3(-5.02f, 20.34f, -10.88f);
    }



}

/*
 * Sets up four fixed floor layouts, one method per floor, by moving objects already held in the
 * shared arrays rather than creating any. Every method follows the same order: assign per-type
 * counts on shared fields, call Next_Floor(), then write hard-coded transforms into the first
 * entries of arrays such as n_brick, f_brick, ladder, spear and shuriken. The counts and arrays
 * are state shared with the rest of the partial ObjectPool class. All placement is written after
 * Next_Floor() returns, so it comes after anything that call does to these objects. Some floors
 * also set behaviour fields after the transforms, such as limit or downCheck on up entries or a
 * left_Limit on a repeatMovements entry.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    /* Editor_Floor_47 배치 완료 */
    void Floor_47()
    {
        // Counts are assigned before Next_Floor() so that call sees this floor's numbers. Each
        // count equals the highest index used below plus one: n_brick_count = 16 covers n_brick[0]
        // through n_brick[15], and shuriken_count = 3 covers shuriken[0] to shuriken[2].
        n_brick_count = 16;
        f_brick_count = 2;
        ladder_count = 3;
        soward_count = 1;
        posion_count = 1;
        spear_count = 1;
        shuriken_count = 3;

        // Placement starts only after this call, so every transform below overrides whatever
        // Next_Floor() leaves on these objects.
        Next_Floor();
        #region
        // 벽돌
        n_brick[0].transform.localPosition = new Vector3(0.06f, 0.57f, -10.670f);
        // rotation is world-space, while localPosition and localScale are relative to each
        // object's parent; Euler(0, 0, 0) leaves the brick level.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // X scale sets the brick's length. At 3.586 it is more than three times its unscaled
        // width, while Y at 0.33 keeps it thin.
        n_brick[0].transform.localScale = new Vector3(3.5860920f, 0.329710f, 1);

        n_brick[1].transform.localPosition = new Vector3(5.6589f, -1.04f, -10.6984f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.9524653f, 0.8662499f, 1.12f);

        n_brick[2].transform.localPosition = new Vector3(0.01f, 2.81f, -10.66f);
        // A -90 roll on Z stands the brick upright, so its X scale of about 1.02 now sets its
        // height rather than its width.
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[2].transform.localScale = new Vector3(1.022415f, 0.356420f, 1);

        n_brick[3].transform.localPosition = new Vector3(1.29f, 6.38f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[3].transform.localScale = new Vector3(0.5255662f, 0.2396102f, 1);

        n_brick[4].transform.localPosition = new Vector3(2.88f, 0.39f, -10.66f);
        // About -90 on Z plus a tiny X tilt leaves this brick nearly vertical, like n_brick[2] and
        // n_brick[3].
        n_brick[4].transform.rotation = Quaternion.Euler(-0.001f, 0, -89.9940f);
        n_brick[4].transform.localScale = new Vector3(0.442140f, 0.2396101f, 1);

        n_brick[5].transform.localPosition = new Vector3(0.75f, 4.15f, -10.670f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(1.4250860f, 0.32971f, 1);

        n_brick[6].transform.localPosition = new Vector3(0.75f, 5.72f, -10.670f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(1.435060f, 0.329710f, 1);

        n_brick[7].transform.localPosition = new Vector3(4.7076f, 5.720001f, -10.670f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[7].transform.localScale = new Vector3(1.0921420f, 0.329710f, 1);

        n_brick[8].transform.localPosition = new Vector3(4.75f, 4.15f, -10.670f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[8].transform.localScale = new Vector3(1.060526f, 0.329710f, 1);

        // Same position and XY scale as n_brick[6], differing only in Z scale 1.88, so the two
        // overlap in X and Y.
        n_brick[9].transform.localPosition = new Vector3(0.75f, 5.72f, -10.670f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[9].transform.localScale = new Vector3(1.43506f, 0.32971f, 1.879508f);

        n_brick[10].transform.localPosition = new Vector3(5.3916f, 6.77f, -10.67f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, 90f);
        n_brick[10].transform.localScale = new Vector3(1.152871f, 0.32971f, 1);

        // 89.992 on Z is close to the +90 of n_brick[10]. Both stand upright near x 5.3 to 5.4,
        // one above the other at y 6.77 and 10.08.
        n_brick[11].transform.localPosition = new Vector3(5.33f, 10.08f, -10.67f);
        n_brick[11].transform.rotation = Quaternion.Euler(0, 0, 89.992f);
        n_brick[11].transform.localScale = new Vector3(0.9745839f, 0.32971f, 1);

        n_brick[12].transform.localPosition = new Vector3(9.53f, 5.03f, -10.670f);
        n_brick[12].transform.rotation = Quaternion.Euler(0, 0, 90);
        n_brick[12].transform.localScale = new Vector3(1.6285440f, 0.3297101f, 1);

        n_brick[13].transform.localPosition = new Vector3(8.2f, 5.41f, -10.660f);
        // n_brick[13] and n_brick[14] share this small X and Z tilt, so they sit slightly off
        // level beside each other.
        n_brick[13].transform.rotation = Quaternion.Euler(-4.938f, 0, 1.882f);
        n_brick[13].transform.localScale = new Vector3(1.117772f, 0.3297102f, 1);

        n_brick[14].transform.localPosition = new Vector3(8.71f, 6.23f, -10.66f);
        n_brick[14].transform.rotation = Quaternion.Euler(-4.938f, 0, 1.882f);
        n_brick[14].transform.localScale = new Vector3(0.6450762f, 0.3297099f, 1);

        // Unlike the other bricks at z -10.67 or -10.66, this one sits further back at -11.122
        // with a thicker Z scale of 1.65.
        n_brick[15].transform.localPosition = new Vector3(-4.97f, 15.31f, -11.122f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[15].transform.localScale = new Vector3(2.57292f, 0.81409f, 1.649890f);

        // 함정벽돌
        f_brick[0].transform.localPosition = new Vector3(8.14f, 0.31f, -10.670f);
        // -158.355 degrees on Z turns this trap brick well past upright, leaving it tilted and
        // nearly upside down.
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, -158.355f);
        f_brick[0].transform.localScale = new Vector3(0.81206f, 0.87699f, 1);

        f_brick[1].transform.localPosition = new Vector3(-6.61f, -1.793f, -10.670f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        // This trap brick is a wide ground piece, X scale 4.08 at y -1.79 on the left side of the
        // floor.
        f_brick[1].transform.localScale = new Vector3(4.0781190f, 0.87500f, 1);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(-3.09f, 1.79f, -10.06f);
        // Ladders get only a position, so their rotation and scale are not changed by this method.
        ladder[1].transform.localPosition = new Vector3(6.67f, 5.03f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(-1.21f, 4.53f, -10.06f);

        // 포션
        posion[0].transform.localPosition = new Vector3(-1.15f, 0.87f, -10.43f);

        // 검
        soward[0].transform.localPosition = new Vector3(4.89f, 6.03f, -10.27f);

        // 창
        spear[0].transform.localPosition = new Vector3(0.69f, -5.74f, -1.18f);

        // 수리검
        shuriken[0].transform.localPosition = new Vector3(6.25f, 1.33f, -10.47f);
        // The three shuriken share X and Z and are stepped about 3.6 apart in Y: 1.33, 4.93 and
        // 8.54.
        shuriken[1].transform.localPosition = new Vector3(6.25f, 4.93f, -10.47f);
        shuriken[2].transform.localPosition = new Vector3(6.25f, 8.54f, -10.47f);
        #endregion
    }

    /* Editor_Floor_48 배치 완료 */
    void Floor_48()
    {
        // This method sets no f_brick_count, cannon_count, posion_count or soward_count. Its only
        // trap-type object is upDown[0], counted by updown_count = 1.
        n_brick_count = 5;
        ladder_count = 2;
        spear_count = 3;
        shuriken_count = 1;
        updown_count = 1;
        wood_count = 2;

        // Transforms below are written after this call returns, as in every floor here.
        Next_Floor();
        #region
        // 나무
        wood[0].transform.localPosition = new Vector3(-1.25f, 20f, -10.57f);
        // Both wood entries start at y 20, well above every brick on this floor; the highest brick
        // is at y 7.02.
        wood[1].transform.localPosition = new Vector3(5.2f, 20f, -10.57f);

        // 벽돌
        n_brick[0].transform.localPosition = new Vector3(6.51f, 0.19f, -11.140f);
        // This narrow, deep block at z -11.14 with Z scale 1.57 has no tilt, unlike the four
        // bricks after it.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(0.45015630f, 0.65f, 1.571100f);

        n_brick[1].transform.localPosition = new Vector3(-7.35f, -1.881691f, -10.700f);
        // Bricks 1 to 4 carry a negative X tilt of -4.6 to -6.6 degrees instead of a Z roll, which
        // tips them about the horizontal axis.
        n_brick[1].transform.rotation = Quaternion.Euler(-4.63f, 0, 0);
        n_brick[1].transform.localScale = new Vector3(3.19226400f, 0.82423950f, 1.120000f);

        n_brick[2].transform.localPosition = new Vector3(-0.01340389f, 6.09f, -10.65896f);
        n_brick[2].transform.rotation = Quaternion.Euler(-5.483f, 0, 0);
        n_brick[2].transform.localScale = new Vector3(1.0104230f, 0.37835190f, 1);

        n_brick[3].transform.localPosition = new Vector3(4.8976f, 7.02f, -10.65800f);
        n_brick[3].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        n_brick[3].transform.localScale = new Vector3(0.5796176f, 0.55033f, 0.96183040f);

        // n_brick[3] and n_brick[4] share Y 7.02, the same tilt and a similar scale, forming a
        // pair at x 4.90 and 8.12.
        n_brick[4].transform.localPosition = new Vector3(8.12002700f, 7.01999900f, -10.65849f);
        n_brick[4].transform.rotation = Quaternion.Euler(-6.612f, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.61705230f, 0.55033f, 0.96183040f);

        // 함정벽돌
        upDown[0].transform.localPosition = new Vector3(2.0753f, 1.78f, -10.670f);
        // upDown[0] gets a full transform like a brick, including the same kind of X tilt, here
        // -7.105 degrees.
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0, 0);
        upDown[0].transform.localScale = new Vector3(1.024399f, 1.03774f, 1);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(-4.48f, 2.35f, -10.16f);
        ladder[1].transform.localPosition = new Vector3(6.65f, 4.79f, -10.160f);


        // 창
        spear[0].transform.localPosition = new Vector3(-5.11f, -2.639999f, -1.18f);
        // All three spears sit at z -1.18, the same depth as the ground spears in Floor_47 and
        // Floor_50 and far in front of the -10.x plane most objects use. Two share y -2.64 at x
        // -5.11 and -7.52, while spear[1] sits lower at y -5.49.
        spear[1].transform.localPosition = new Vector3(-0.25f, -5.49f, -1.18f);
        spear[2].transform.localPosition = new Vector3(-7.52f, -2.64f, -1.18f);

        // 수리검
        shuriken[0].transform.localPosition = new Vector3(6.25f, 3.17f, -10.47f);

        // 몬스터
        up[0].downCheck = true;
        #endregion
    }

    /* Editor_Floor_49 배치 완료 */
    void Floor_49()
    {
        // Counts again match the indices used below: seven bricks, three trap bricks, two ladders,
        // four spears, two shuriken and one cannon. No count is set for repeatMovements, whose
        // entry 1 only gets a left_Limit of -3 at the end.
        n_brick_count = 7;
        f_brick_count = 3;
        ladder_count = 2;
        spear_count = 4;
        shuriken_count = 2;
        cannon_count = 1;

        Next_Floor();
        #region
        // 캐논
        cannon[0].transform.localPosition = new Vector3(0f, 1.88f, -21.16247f);
        // The cannon's Z of -21.16 puts it about ten units behind the -10.x plane of the bricks.
        // Floor_50 reuses this exact rotation and depth for both of its cannons.
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);

        // 벽돌
        n_brick[0].transform.localPosition = new Vector3(-8.67f, 4.130973f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        // Y scale 1 and Z scale 1.65 make this a thick block at z -11.122, the same depth as the
        // deeper bricks in Floor_47 and Floor_50.
        n_brick[0].transform.localScale = new Vector3(1.362500f, 1, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(-2.92f, 7.41f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.8964948f, 0.41164f, 1);

        n_brick[2].transform.localPosition = new Vector3(-7.39f, -1.84f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(3.26255f, 0.71208f, 1);

        n_brick[3].transform.localPosition = new Vector3(0.58f, -0.83f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        // At X scale 6.2 this is the widest brick on the floor, spanning the middle at y -0.83.
        n_brick[3].transform.localScale = new Vector3(6.216014f, 0.498456f, 1);

        // n_brick[1], [4], [5] and [6] form a row at y 7.41, at x -2.92, 0.53, 3.76 and 6.83, each
        // scaled about 0.896 by 0.412.
        n_brick[4].transform.localPosition = new Vector3(0.53f, 7.41f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.896490f, 0.411640f, 1);

        n_brick[5].transform.localPosition = new Vector3(3.76f, 7.41f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.89649f, 0.41164f, 1);

        n_brick[6].transform.localPosition = new Vector3(6.83f, 7.41f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(0.89649f, 0.41164f, 1);
        
        // 함정
        f_brick[0].transform.localPosition = new Vector3(1.98f, 3.47f, -10.962f);
        // The three trap bricks share y 3.47 and z -10.962 and are spaced about three units apart
        // in X: -1.18, 1.98 and 4.95.
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(0.76250f, 1, 1);

        f_brick[1].transform.localPosition = new Vector3(-1.18f, 3.47f, -10.962f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(0.7625f, 1, 1);

        f_brick[2].transform.localPosition = new Vector3(4.95f, 3.47f, -10.962f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[2].transform.localScale = new Vector3(0.7625f, 1, 1);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(8.73f, 2.58f, -10.15f);
        // Ladders sit at z -10.15 here, against -10.06 in Floor_47, and again only their position
        // is set.
        ladder[1].transform.localPosition = new Vector3(-4.88f, 6.35f, -10.15f);

        // 창
        spear[0].transform.localPosition = new Vector3(2.71f, 7.15f, (10.01057f - 11));
        // Z of 10.01057f - 11 evaluates to -0.98943, and the -180 Z roll turns each spear upside
        // down. The four sit at y 7.15, just under the brick row at 7.41, at x 2.71, 5.84, 8.94
        // and 11.88.
        spear[0].transform.rotation = Quaternion.Euler(0, 0, -180f);

        spear[1].transform.localPosition = new Vector3(5.84f, 7.15f, (10.01057f - 11));
        spear[1].transform.rotation = Quaternion.Euler(0f, 0f, -180f);

        spear[2].transform.localPosition = new Vector3(8.94f, 7.15f, (10.01057f - 11));
        spear[2].transform.rotation = Quaternion.Euler(0f, 0f, -180f);

        spear[3].transform.localPosition = new Vector3(11.88f, 7.15f, (10.01057f - 11));
        spear[3].transform.rotation = Quaternion.Euler(0f, 0f, -180f);

        // 수리검
        shuriken[0].transform.localPosition = new Vector3(-0.86f, 8.05f, -10.47f);
        // The two shuriken share X -0.86, one high at y 8.05 and one near the floor at -0.09.
        shuriken[1].transform.localPosition = new Vector3(-0.86f, -0.09f, -10.47f);

        // 무빙바닥
        repeatMovements[1].left_Limit = (-3);
        #endregion
    }

    // Editor_Floor_50 배치 완료
    void Floor_50()
    {
        // Nine counts are set here, more than in any other floor in this file. Each again equals
        // the highest index placed below plus one, e.g. updown_count = 7 for upDown[0] to
        // upDown[6] and posion_count = 9 for posion[0] to posion[8].
        n_brick_count = 20;
        f_brick_count = 1;
        ladder_count = 7;
        spear_count = 1;
        shuriken_count = 2;
        updown_count = 7;
        cannon_count = 2;
        posion_count = 9;
        soward_count = 1;


        // As in the other floors, every transform below is written after this call returns.
        Next_Floor();
        #region
        // 캐논
        cannon[0].transform.localPosition = new Vector3(-0.09f, 1.21f, -21.16247f);
        // Both cannons use the Floor_49 rotation and depth and differ mainly in height, at y 1.21
        // and 11.
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);

        cannon[1].transform.localPosition = new Vector3(-0.26f, 11f, -21.16247f);
        cannon[1].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0f);



        #region 벽돌
        // n_brick[5] is skipped here and set after n_brick[19] at the end of this region. Even so,
        // each of the twenty indices 0 to 19 is written exactly once.
        n_brick[0].transform.localPosition  = new Vector3(-7.84f, -1.868279f, -10.7f);
        n_brick[0].transform.rotation = Quaternion.Euler(-1.763f, 0, 0);
        n_brick[0].transform.localScale = new Vector3(2.654267f, 1.05f, 1.12f);

        n_brick[1].transform.localPosition = new Vector3(-8.808194f, 3.43f, -11.24752f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, -2.809f);
        n_brick[1].transform.localScale = new Vector3(1.217317f, 1.138737f, 1.360823f);

        n_brick[2].transform.localPosition = new Vector3(1.08f, 0.77f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(-1.763f, 0, 0);
        n_brick[2].transform.localScale = new Vector3(6.437375f, 0.5378835f, 1.12f);

        n_brick[3].transform.localPosition = new Vector3(-3.22f, 7.84f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(-1.763f, 0, 0);
        n_brick[3].transform.localScale = new Vector3(1.729148f, 0.5378799f, 1.12f);

        n_brick[4].transform.localPosition = new Vector3(1.65f, 9.44f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(-1.763f, 0, 0);
        n_brick[4].transform.localScale = new Vector3(2.947534f, 0.5378799f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-3.480541f, 4.11f, -10.7f);
        // n_brick[6], [7] and [8] share scale 1.8 by 0.538 and a Z roll of about -14 to -19.5
        // degrees, forming sloped pieces at y 4.1 to 4.3.
        n_brick[6].transform.rotation = Quaternion.Euler(-1.709f, 0, -14.107f);
        n_brick[6].transform.localScale = new Vector3(1.800021f, 0.5378799f, 1.12f);

        n_brick[7].transform.localPosition = new Vector3(1.356219f, 4.272554f, -10.7f);
        n_brick[7].transform.rotation = Quaternion.Euler(-1.662f, 0, -19.486f);
        n_brick[7].transform.localScale = new Vector3(1.80002100f, 0.53787990f, 1.120001f);

        n_brick[8].transform.localPosition = new Vector3(6.06f, 4.272554f, -10.7f);
        n_brick[8].transform.rotation = Quaternion.Euler(-1.662f, 0, -19.486f);
        n_brick[8].transform.localScale = new Vector3(1.8000210f, 0.5378801f, 1.12f);

        n_brick[9].transform.localPosition = new Vector3(-8.27f, 23.67f, -10.51f);
        // Bricks 9 to 16 sit near y 23.5 to 24.8, and several are turned 90 degrees about Y, which
        // swaps which local axis runs across the view and which runs in depth.
        n_brick[9].transform.rotation = Quaternion.Euler(0, 90f, 0);
        n_brick[9].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[10].transform.localPosition = new Vector3(-5.2203f, 23.49f, -12.34f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[10].transform.localScale = new Vector3(5.383564f, 1f, 1f);

        n_brick[11].transform.localPosition = new Vector3(-5.67f, 23.67f, -10.51f);
        n_brick[11].transform.rotation = Quaternion.Euler(0, 90, 0);
        n_brick[11].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[12].transform.localPosition = new Vector3(-3f, 23.67f, -10.51f);
        n_brick[12].transform.rotation = Quaternion.Euler(0, 90f, 0);
        n_brick[12].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[13].transform.localPosition = new Vector3(0.1499611f, 23.67f, -10.93393f);
        // Unity's Euler applies Z, then X, then Y, so Euler(0, 270, 90) rolls this brick before
        // turning it. It ends up oriented differently from its neighbours that use only a
        // 90-degree Y turn.
        n_brick[13].transform.rotation = Quaternion.Euler(0, 270f, 90f);
        n_brick[13].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[14].transform.localPosition = new Vector3(0.5999f, 24.79f, -10.51f);
        n_brick[14].transform.rotation = Quaternion.Euler(0, 90, 0);
        n_brick[14].transform.localScale = new Vector3(1f, 0.86243f, 1f);

        n_brick[15].transform.localPosition = new Vector3(2.65991f, 24.51f, -12.34f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[15].transform.localScale = new Vector3(3.768223f, 1f, 1f);

        n_brick[16].transform.localPosition = new Vector3(3.1999f, 24.69f, -10.51f);
        n_brick[16].transform.rotation = Quaternion.Euler(0, 90f, 0);
        n_brick[16].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[17].transform.localPosition = new Vector3(-8.94f, 13.3f, -11.122f);
        // Bricks 17, 18, 19 and 5 share z -11.122 and Z scale 1.65 and are grouped near the left
        // edge, around x -8 to -9.
        n_brick[17].transform.rotation = Quaternion.Euler(0, 0, -2.482f);
        n_brick[17].transform.localScale = new Vector3(1.3f, 1, 1.649890f);

        n_brick[18].transform.localPosition = new Vector3(-8.75f, 8.52f, -11.122f);
        n_brick[18].transform.rotation = Quaternion.Euler(0, 0, -92.04501f);
        n_brick[18].transform.localScale = new Vector3(1.512211f, 0.5270191f, 1.649890f);

        n_brick[19].transform.localPosition = new Vector3(-8.04f, 8.209999f, -11.122f);
        n_brick[19].transform.rotation = Quaternion.Euler(0, 0, -150.638f);
        n_brick[19].transform.localScale = new Vector3(0.7534959f, 0.4846042f, 1.649890f);

        n_brick[5].transform.localPosition = new Vector3(-8.08f, 7.43f, -11.122f);
        // -221.141 on Z is past a half-turn and gives the same orientation as 138.859 degrees.
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, -221.141f);
        n_brick[5].transform.localScale = new Vector3(0.6825112f, 0.4846045f, 1.649891f);
        #endregion

        // 함정벽돌
        f_brick[0].transform.localPosition = new Vector3(6.21f, 26.8f, -11.17f);
        // The single trap brick stands upright from its -90 Z roll, so its X scale 2.457 sets its
        // height, near the top of the floor at y 26.8.
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, -90f);
        f_brick[0].transform.localScale = new Vector3(2.457241f, 0.896485f, 1.5952f);

        // 사다리
        ladder[0].transform.localPosition = new Vector3(-6.13f, 6.55f, -10.06f);
        // Ladders 0 and 1 serve the lower area, while ladders 2 to 6 sit around y 22.2 to 23.3
        // alongside the top bricks.
        ladder[1].transform.localPosition = new Vector3(9.19f, 2.16f, -10.06f);


        ladder[2].transform.localPosition = new Vector3(-1.51f, 22.39f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(-6.71f, 22.31f, -10.15f);
        ladder[4].transform.localPosition = new Vector3(-3.99f, 22.39f, -10.15f);
        ladder[5].transform.localPosition = new Vector3(2.1599f, 23.33f, -10.15f);
        ladder[6].transform.localPosition = new Vector3(4.8799f, 22.23f, -10.15f);


        // 창
        spear[0].transform.localPosition = new Vector3(-9.18f, (-4.83f), -1.18f);

        // 수리검
        shuriken[0].transform.localPosition = new Vector3(-3.04f, 1.63f, -10.47f);
        // One shuriken is low at y 1.63 and the other high at 22.57, among the upper ladders.
        shuriken[1].transform.localPosition = new Vector3(5.79f, 22.57f, -10.47f);

        #region 포션
        // Potions 0, 7 and 8 sit near the sloped bricks at y 4.3 to 4.5, each with a negative Z
        // roll of about -23 to -28.5 degrees.
        posion[0].transform.localPosition = new Vector3(-2.96f, 4.32f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, -22.949f);

        posion[1].transform.localPosition = new Vector3(-1.46f, 23.65143f, -11.32f);
        // Potions 1 to 3 are laid flat by a 90-degree X turn at z -11.32. Potions 4 to 6 use
        // almost the same X and Y but sit at z -12.06, and this method sets no rotation for them.
        posion[1].transform.rotation = Quaternion.Euler(90f, 0f, 0);

        posion[2].transform.localPosition = new Vector3(-6.72f, 23.65143f, -11.32f);
        posion[2].transform.rotation = Quaternion.Euler(90f, 0f, 0);

        posion[3].transform.localPosition = new Vector3(2.1499f, 24.5f, -11.32f);
        posion[3].transform.rotation = Quaternion.Euler(90f, 0f, 0);

        posion[4].transform.localPosition = new Vector3(-1.46f, 23.6f, -12.06f);

        posion[5].transform.localPosition = new Vector3(-6.72f, 23.6f, -12.06f);

        posion[6].transform.localPosition = new Vector3(2.18f, 24.6f, -12.06f);

        posion[7].transform.localPosition = new Vector3(1.89f, 4.39f, -10.43f);
        posion[7].transform.rotation = Quaternion.Euler(0f, 0f, -23.609f);

        posion[8].transform.localPosition = new Vector3(6.54f, 4.48f, -10.43f);
        posion[8].transform.rotation = Quaternion.Euler(0, 0, -28.482f);
        #endregion

        // 검
        soward[0].transform.localPosition = new Vector3(-8f, 24.18f, -10.27f);

        // 몬스터
        up[0].limit = 14.5f;
        // Each up[i] is set just before upDown[i] with the same index. Five entries (0, 1, 3, 5,
        // 6) get a limit, and two (2, 4) get downCheck = true, as Floor_48 did for up[0].
        upDown[0].transform.localPosition = new Vector3(6.78f, 9.259999f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0,0,0);
        // Each upDown here gets identity rotation and unit scale, except upDown[5], whose X scale
        // is 0.912.
        upDown[0].transform.localScale = new Vector3(1,1,1);

        up[1].limit = 14.5f;
        upDown[1].transform.localPosition = new Vector3(-4.09f, 12.81f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);

        up[2].downCheck = true;
        upDown[2].transform.localPosition = new Vector3(-1.339999f, 15f, -10.67f);
        upDown[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[2].transform.localScale = new Vector3(1, 1, 1);

        up[3].limit = 14.5f;
        upDown[3].transform.localPosition = new Vector3(1.09f, 12.81f, -10.67f);
        upDown[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[3].transform.localScale = new Vector3(1, 1, 1);

        up[4].downCheck = true;
        upDown[4].transform.localPosition = new Vector3(4.07f, 14.97f, -10.67f);
        upDown[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[4].transform.localScale = new Vector3(1, 1, 1);

        // up[5] has the largest limit, 27. Its upDown[5] starts higher than the others at y 19.41,
        // at z -10.65 instead of -10.67.
        up[5].limit = 27f;
        upDown[5].transform.localPosition = new Vector3(7.440001f, 19.41f, -10.65f);
        upDown[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[5].transform.localScale = new Vector3(0.9124601f, 1, 1);


        // up[6] takes a limit of 18, while every other limit set on this floor is 14.5.
        up[6].limit = 18f;
        upDown[6].transform.localPosition = new Vector3(-6.11f, 14.92f, -10.67f);
        upDown[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[6].transform.localScale = new Vector3(1, 1, 1);
        #endregion
    }
}

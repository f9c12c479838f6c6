/*
 * Lays out five floors by placing pooled obstacle objects. Each Floor_ method first sets how many
 * objects of each kind the floor uses, then calls Next_Floor, then writes position, rotation and
 * scale into the n_brick, f_brick, ladder, shuriken, cannon, spear, upDown, posion, soward and
 * wood arrays by index. Every index written after Next_Floor stays below the count the same method
 * assigned for that array. Count fields a method leaves unassigned keep whatever value they
 * already held. Floor_54 also places a quest NPC and switches which character object is active,
 * and Floor_55 hides that NPC and parents it to brick_Folder.
 */
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Uses four n_bricks, two f_bricks, three ladders and three shurikens. Each shuriken is paired
    /// with a repeatMovements entry of the same index.
    /// </summary>
    private void Floor_51()
    { //1-1
        n_brick_count = 4;
        f_brick_count = 2;
        ladder_count = 3;
        shuriken_count = 3;
        // Runs only after all counts are set, so Next_Floor sees this floor's values. Every
        // element write below depends on the arrays as they stand after this call.
        Next_Floor();
        // Position and scale are local to the parent, but rotation is written to
        // transform.rotation, which is world space. Quaternion.Euler takes degrees and applies z,
        // then x, then y. Every placement in these methods follows this pattern.
        n_brick[0].transform.localPosition = new Vector3(-7.5f, -1.58f, -10.7f);
        n_brick[0].transform.rotation = Quaternion.Euler(-0.276f, 0.0f, 3.096f);
        n_brick[0].transform.localScale = new Vector3(2.939569f, 0.7345627f, 1.12f);

        // n_brick[1] and n_brick[2] share the same -144.954° z rotation and 0.3025 thickness, so
        // they lie parallel. They differ only in position and a slight length difference (4.012
        // against 4.057).
        n_brick[1].transform.localPosition = new Vector3(4.11f, 3.81f, -10.66f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -144.954f);
        n_brick[1].transform.localScale = new Vector3(4.012122f, 0.3025003f, 1);

        n_brick[2].transform.localPosition = new Vector3(7.6506f, 1.5054f, -10.66f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -144.954f);
        n_brick[2].transform.localScale = new Vector3(4.056581f, 0.3025003f, 1);

        n_brick[3].transform.localPosition = new Vector3(6.57f, 9.4f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -94.009f);
        n_brick[3].transform.localScale = new Vector3(2.710845f, 0.3561031f, 1);

        // Both f_bricks sit on the same line, y -1.49 and z -10.67, unrotated. They are 3.48 apart
        // in x.
        f_brick[0].transform.localPosition = new Vector3(0.04f, -1.49f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[0].transform.localScale = new Vector3(1.44237f, 0.55f, 1);

        f_brick[1].transform.localPosition = new Vector3(3.52f, -1.490002f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[1].transform.localScale = new Vector3(0.6744127f, 0.55f, 1);

        // Ladders get only a position. Their rotation and scale keep whatever they had after
        // Next_Floor.
        ladder[0].transform.localPosition = new Vector3(-4.78f, 3.02f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-2.05f, 5.47f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(8.23f, 6.14f, -10.15f);

        // The span is right minus left: -6 to 6 gives 12 for index 0, -3 to 9 gives 12 for index
        // 1, and -6 to 12 gives 18 for index 2. None of the other four methods write these limits.
        repeatMovements[0].left_Limit = -6f;           //구동범위 왼쪽
        repeatMovements[0].right_Limit = 6f;           //구동범위 오른쪽
        shuriken[0].transform.localPosition = new Vector3(-0.4499923f, 6.099998f, -10.47f);
        // All three shurikens share the same 35.746° z tilt.
        shuriken[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 35.746f);
        repeatMovements[1].left_Limit = -3f;           //구동범위 왼쪽
        repeatMovements[1].right_Limit = 9f;           //구동범위 오른쪽
        shuriken[1].transform.localPosition = new Vector3(2.99f, 3.78f, -10.47f);
        shuriken[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 35.746f);
        repeatMovements[2].left_Limit = -6f;           //구동범위 왼쪽
        repeatMovements[2].right_Limit = 12f;           //구동범위 오른쪽
        shuriken[2].transform.localPosition = new Vector3(8.76f, 3.16f, -10.47f);
        shuriken[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 35.746f);

    }

    private void Floor_52()
    { //1-2
        // The busiest of the first four floors, with ten n_bricks and one or more of nine object
        // kinds. Wood is the only kind whose count is not assigned here.
        n_brick_count = 10;
        f_brick_count = 4;
        ladder_count = 2;
        spear_count = 1;
        shuriken_count = 1;
        posion_count = 2;
        soward_count = 3;
        cannon_count = 2;
        updown_count = 2;
        Next_Floor();
        //대포
        cannon[0].transform.localPosition = new Vector3(0.11f, 1.04f, 0.04199982f);
        cannon[1].transform.localPosition = new Vector3(0.11f, -1.62f, 0.04199982f);
        //일벽
        n_brick[0].transform.localPosition = new Vector3(-0.49f, -1.35f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[0].transform.localScale = new Vector3(1.1825f, 1, 1);

        // Pushed back to z -11.649 with a z scale of 2.2539, this brick is much deeper than the
        // others at unit depth.
        n_brick[1].transform.localPosition = new Vector3(8.03f, 2.63f, -11.649f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[1].transform.localScale = new Vector3(1.225f, 0.5315625f, 2.253866f);

        n_brick[2].transform.localPosition = new Vector3(3.39f, 7.42f, -10.66396f);
        // The -12.882° x tilt tips this brick toward or away from the camera. n_brick[9] here and
        // n_brick[9] in Floor_55 use the same tilt.
        n_brick[2].transform.rotation = Quaternion.Euler(-12.882f, 0.0f, 0.0f);
        n_brick[2].transform.localScale = new Vector3(0.55f, 0.42298f, 1);

        n_brick[3].transform.localPosition = new Vector3(2.58f, -1.19f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[3].transform.localScale = new Vector3(0.7315401f, 0.5480348f, 1);

        n_brick[4].transform.localPosition = new Vector3(8.010001f, -0.07f, -11.15f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -1.827f);
        n_brick[4].transform.localScale = new Vector3(1.15625f, 0.8125f, 1.64989f);

        n_brick[5].transform.localPosition = new Vector3(3.03f, 3.62f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[5].transform.localScale = new Vector3(1, 1, 1);

        n_brick[6].transform.localPosition = new Vector3(-2.47f, 4.85f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -1.004f);
        n_brick[6].transform.localScale = new Vector3(1.5368f, 0.3626053f, 1);

        n_brick[7].transform.localPosition = new Vector3(-4.62f, 7.71f, -10.67f);
        n_brick[7].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[7].transform.localScale = new Vector3(1, 0.68614f, 1);

        n_brick[8].transform.localPosition = new Vector3(0.9147811f, 8.027422f, -10.67f);
        n_brick[8].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -4.725f);
        n_brick[8].transform.localScale = new Vector3(0.7486f, 0.47382f, 1);

        n_brick[9].transform.localPosition = new Vector3(5.98f, 8.15f, -10.3f);
        n_brick[9].transform.rotation = Quaternion.Euler(-12.882f, 0.0f, 0.0f);
        n_brick[9].transform.localScale = new Vector3(1f, 0.79484f, 1);


        //얼벽
        f_brick[0].transform.localPosition = new Vector3(5.22f, -1.25f, -10.67f);
        // A -90° z rotation swaps the on-screen axes. Local x (0.45) runs vertically and local y
        // (2.2) runs horizontally, so the brick shows 2.2 wide and 0.45 tall.
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -90f);
        f_brick[0].transform.localScale = new Vector3(0.45002f, 2.2f, 1);

        // Same -90° turn as f_brick[0]. It shows about 1.64 wide and 0.28 tall.
        f_brick[1].transform.localPosition = new Vector3(8.1175f, 6.5548f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -90f);
        f_brick[1].transform.localScale = new Vector3(0.2823177f, 1.644141f, 1);

        f_brick[2].transform.localPosition = new Vector3(-7.32f, -1.69f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[2].transform.localScale = new Vector3(3.44987f, 0.7f, 1);

        f_brick[3].transform.localPosition = new Vector3(-1.81f, 7.8512f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(3.758f, 0.0f, 0.0f);
        f_brick[3].transform.localScale = new Vector3(1f, 0.69935f, 1);
        //사다리
        ladder[0].transform.localPosition = new Vector3(5.2f, 2.27f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-2.44f, 1.17f, -10.15f);

        //히드라의믿음
        spear[0].transform.localPosition = new Vector3(-4.6621f, -0.77f, -0.72f);

        //수리검

        shuriken[0].transform.localPosition = new Vector3(-0.73f, 8.69f, -10.76f);


        //원형별돌
        upDown[0].transform.localPosition = new Vector3(-5.44f, 3.56f, -10.67f);
        // Unlike ladders, upDown objects get rotation and scale reset to identity here, so no
        // earlier floor's tilt or scale carries over.
        upDown[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);
        upDown[1].transform.localPosition = new Vector3(-7.68f, 4.62f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);
        //독침
        posion[0].transform.localPosition = new Vector3(-4.56f, -1.29f, -10.43f);
        posion[1].transform.localPosition = new Vector3(-1.64f, 8.34f, -10.43f);
        //가시
        soward[0].transform.localPosition = new Vector3(-0.28f, -0.81f, -10.27f);
        soward[1].transform.localPosition = new Vector3(6.53f, 8.59f, -10.27f);
        soward[2].transform.localPosition = new Vector3(3.22f, 4.17f, -10.27f);
    }

    private void Floor_53()
    { //1-3
        // Four n_bricks, two f_bricks and a single cannon, with two spears instead of one.
        n_brick_count = 4;
        f_brick_count = 2;
        ladder_count = 2;
        spear_count = 2;
        shuriken_count = 1;
        posion_count = 1;
        soward_count = 2;
        cannon_count = 1;
        updown_count = 2;
        Next_Floor();
        //대포
        cannon[0].transform.localPosition = new Vector3(-0.62f, 1.88f, -21.16247f);
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, 179.215f, 0.0f);
        //일벽
        n_brick[0].transform.localPosition = new Vector3(-7.920015f, -1.887802f, -10.70171f);
        // A -5.939° x tilt, together with the non-round position, is set to these exact digits.
        n_brick[0].transform.rotation = Quaternion.Euler(-5.939f, 0.0f, 0.0f);
        n_brick[0].transform.localScale = new Vector3(2.589529f, 0.8520645f, 1.12f);

        n_brick[1].transform.localPosition = new Vector3(-3.96f, 3.15f, -10.7f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[1].transform.localScale = new Vector3(0.8251395f, 0.5581406f, 1.12f);

        n_brick[2].transform.localPosition = new Vector3(-4.03f, 7.11f, -10.66f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[2].transform.localScale = new Vector3(0.8603969f, 0.4527324f, 0.9618304f);

        // Pushed back to z -11.25 with a depth scale of 1.36, this brick is thicker than the
        // others on this floor.
        n_brick[3].transform.localPosition = new Vector3(-9.32f, 4.1f, -11.25f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[3].transform.localScale = new Vector3(1.217317f, 1.138737f, 1.360823f);


        //얼벽


        f_brick[0].transform.localPosition = new Vector3(2.73f, -0.129999f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[0].transform.localScale = new Vector3(2.225291f, 1f, 1);

        f_brick[1].transform.localPosition = new Vector3(-0.7332078f, 6.901779f, -10.66019f);
        // The -180° z rotation flips this brick upside down. Its x and z scale, 0.8604 and
        // 0.9618304, match n_brick[2] on this floor.
        f_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -180.0f);
        f_brick[1].transform.localScale = new Vector3(0.8604004f, 0.80486f, 0.9618304f);

        //사다리
        ladder[0].transform.localPosition = new Vector3(-1.93f, 2.31f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-5.59f, 6.09f, -10.15f);

        //히드라의믿음
        spear[0].transform.localPosition = new Vector3(-9.35f, -5.25f, -1.18f);
        spear[1].transform.localPosition = new Vector3(-7.38f, -6.27f, -1.18f);

        //수리검

        shuriken[0].transform.localPosition = new Vector3(-3.04f, 7.81f, -10.47f);


        //원형별돌
        upDown[0].transform.localPosition = new Vector3(6.18f, -1f, -10.67f);
        // Both upDowns share a -7.105° x tilt. upDown[1] is also narrowed to 0.925 in x.
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0.0f, 0.0f);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);
        upDown[1].transform.localPosition = new Vector3(8.1f, 3.26f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(-7.105f, 0.0f, 0.0f);
        upDown[1].transform.localScale = new Vector3(0.925f, 1, 1);
        //독침
        posion[0].transform.localPosition = new Vector3(-3.78f, 3.52f, -10.43f);

        //가시
        soward[0].transform.localPosition = new Vector3(2.43f, 0.45f, -10.27f);
        soward[1].transform.localPosition = new Vector3(3.93f, 0.46f, -10.27f);
    }

    private void Floor_54()
    { //1-4
        // Only four counts are assigned. The ladder, spear, posion, soward, cannon and wood counts
        // are not set by this method.
        n_brick_count = 4;
        f_brick_count = 2;
        shuriken_count = 1;
        updown_count = 4;
        Next_Floor();

        // && short-circuits, so quest_State is parsed only when challenge_check is false.
        // int.Parse throws on text that is not an integer. Example: "5" gives 5 < 6, so the NPC is
        // shown, while "6" skips the block.
        if (LevelMove.challenge_check == false && int.Parse(item.quest_State) < 6)
        {
            item.quest_npc_object.SetActive(true);
            // SetParent keeps the world position by default. The localPosition assigned next is
            // what puts the NPC at (6.39, -2.41, 0) relative to floor_1, so that assignment must
            // stay after the reparent.
            item.quest_npc_object.gameObject.transform.SetParent(floor_1.transform);
            item.quest_npc_object.transform.localPosition = new Vector3(6.39f, -2.41f, 0);

            // Hides main_chr and shows black_knight_chr. No other method here writes either
            // object.
            quest_Stage.main_chr.SetActive(false);
            quest_Stage.black_knight_chr.SetActive(true);
        }

        // n_brick[0] to n_brick[2] form a column at x 5.65 with the same scale. Their y values are
        // 10.3, 9.19 and 8.1263, gaps of 1.11 and about 1.06.
        n_brick[0].transform.localPosition = new Vector3(5.65f, 10.3f, -11.204f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[0].transform.localScale = new Vector3(1.304943f, 0.4691257f, 1.2899f);

        n_brick[1].transform.localPosition = new Vector3(5.65f, 9.19f, -11.204f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[1].transform.localScale = new Vector3(1.304942f, 0.4691251f, 1.2899f);

        n_brick[2].transform.localPosition = new Vector3(5.65f, 8.126301f, -11.204f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[2].transform.localScale = new Vector3(1.304942f, 0.4691251f, 1.2899f);

        // Same scale as the column, but turned -90° about z so it stands upright, 0.572 to the
        // left of the column's x.
        n_brick[3].transform.localPosition = new Vector3(5.078f, 9.424001f, -11.204f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -90f);
        n_brick[3].transform.localScale = new Vector3(1.304942f, 0.4691251f, 1.2899f);
        //얼벽

        f_brick[0].transform.localPosition = new Vector3(-1.24f, 3.769999f, -11.29f);
        // Both f_bricks sit at a deeper z, -11.29 and -11.122, with a 1.64989 z scale, the same
        // depth scale as n_brick[4] in Floor_52.
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[0].transform.localScale = new Vector3(2.6128f, 0.65759f, 1.64989f);

        f_brick[1].transform.localPosition = new Vector3(-7.98f, -1.81f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        f_brick[1].transform.localScale = new Vector3(2.167559f, 0.65759f, 1.64989f);

        //원형벽

        upDown[0].transform.localPosition = new Vector3(-4.61f, -1.02f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        upDown[1].transform.localPosition = new Vector3(2.54f, -1.019999f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);

        upDown[2].transform.localPosition = new Vector3(5.27f, -1.02f, -10.67f);
        upDown[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[2].transform.localScale = new Vector3(1, 1, 1);

        upDown[3].transform.localPosition = new Vector3(7.88f, -1.02f, -10.67f);
        upDown[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[3].transform.localScale = new Vector3(1, 1, 1);



        //수리검

        shuriken[0].transform.localPosition = new Vector3(5.79f, 2.75f, -10.47f);
    }

    private void Floor_55()
    { //1-5
        // The largest floor here: thirteen n_bricks and the only floor that uses wood.
        n_brick_count = 13;
        f_brick_count = 5;
        shuriken_count = 3;
        updown_count = 1;
        soward_count = 3;
        posion_count = 2;
        ladder_count = 4;
        cannon_count = 1;
        wood_count = 1;
        spear_count = 2;
        Next_Floor();

        //퀘용npc
        item.quest_npc_object.SetActive(false);
        item.quest_npc_object.gameObject.transform.SetParent(brick_Folder.transform);

        //대포
        cannon[0].transform.localPosition = new Vector3(0.11f, 8.82f, -0.25f);
        //통나무
        wood[0].transform.localPosition = new Vector3(-1.25f, 26.29f, -10.57f);

        //히드라의믿음
        spear[0].transform.localPosition = new Vector3(-3.27f, -5.91f, -1.18f);
        // spear[0] sits below at y -5.91, while spear[1] sits above the floor at y 11.
        spear[1].transform.localPosition = new Vector3(0.5f, 11f, -1.18f);

        //일벽
        n_brick[0].transform.localPosition = new Vector3(8.59f, -0.85f, -11.14f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[0].transform.localScale = new Vector3(1, 1, 1.5711f);

        n_brick[1].transform.localPosition = new Vector3(4.9f, 3.5609f, -10.44f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.606f);
        n_brick[1].transform.localScale = new Vector3(0.405624f, 0.5343149f, 1.0f);

        n_brick[2].transform.localPosition = new Vector3(-7.4161f, -1.90094f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(-8.763f, 0.0f, 0.0f);
        n_brick[2].transform.localScale = new Vector3(3.402301f, 1.05f, 1.12f);

        n_brick[3].transform.localPosition = new Vector3(2.33f, 3.7997f, -10.58f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.606f);
        n_brick[3].transform.localScale = new Vector3(0.9651877f, 0.4553627f, 1);

        n_brick[4].transform.localPosition = new Vector3(-3.35f, 4.99f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -10.413f);
        n_brick[4].transform.localScale = new Vector3(0.9524705f, 0.459375f, 1.12f);

        // This brick and n_brick[6] share the 0.961834 z scale used on Floor_53.
        n_brick[5].transform.localPosition = new Vector3(-0.74399f, -0.6f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[5].transform.localScale = new Vector3(0.6952683f, 0.5503303f, 0.961834f);

        // An x scale of 5.044 makes this a long platform at y 7.85. n_brick[10], at 4.94 wide and
        // y 11.23, forms a second long span above it.
        n_brick[6].transform.localPosition = new Vector3(0.23f, 7.85f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[6].transform.localScale = new Vector3(5.044077f, 0.55033f, 0.9618304f);

        n_brick[7].transform.localPosition = new Vector3(7.94f, 10.23f, -11.45f);
        n_brick[7].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -2.237f);
        n_brick[7].transform.localScale = new Vector3(1.462933f, 1.1041f, 1.821639f);

        n_brick[8].transform.localPosition = new Vector3(-6.23f, 15.66f, -10.41f);
        // n_brick[8] and n_brick[12] share the 30.381° z tilt and a thickness of about 0.415, so
        // they lie parallel.
        n_brick[8].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 30.381f);
        n_brick[8].transform.localScale = new Vector3(0.9479806f, 0.4151962f, 1);

        n_brick[9].transform.localPosition = new Vector3(0.44f, 15.46651f, -10.66396f);
        n_brick[9].transform.rotation = Quaternion.Euler(-12.882f, 0.0f, 0.0f);
        n_brick[9].transform.localScale = new Vector3(1, 1, 1);

        n_brick[10].transform.localPosition = new Vector3(-0.98f, 11.23f, -11.03604f);
        n_brick[10].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[10].transform.localScale = new Vector3(4.941986f, 0.5995213f, 2.028148f);

        n_brick[11].transform.localPosition = new Vector3(-6.01f, 10.74f, -10.67f);
        // -89.999° stands this brick upright, so its 0.9 y scale runs horizontally.
        n_brick[11].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -89.999f);
        n_brick[11].transform.localScale = new Vector3(1, 0.9f, 1);

        n_brick[12].transform.localPosition = new Vector3(-3.68f, 17.27f, -10.41f);
        n_brick[12].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 30.381f);
        n_brick[12].transform.localScale = new Vector3(0.6566849f, 0.4152001f, 1);


        //얼벽

        f_brick[0].transform.localPosition = new Vector3(6.129184f, -0.2376251f, -10.67078f);
        // f_brick[0], [3] and [4] are turned 180° about z, flipping them upside down. f_brick[1]
        // is turned -178.704° with a 0.567° x tilt.
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180);
        f_brick[0].transform.localScale = new Vector3(2.118921f, 1, 1);

        f_brick[1].transform.localPosition = new Vector3(-0.13f, 3.813192f, -10.60f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.567f, 0.0f, -178.704f);
        f_brick[1].transform.localScale = new Vector3(0.9442502f, 0.32971f, 1);

        f_brick[2].transform.localPosition = new Vector3(-2.58f, 17.57f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0f);
        f_brick[2].transform.localScale = new Vector3(1.179375f, 1, 1);

        f_brick[3].transform.localPosition = new Vector3(3.42f, 15.3f, -10.67618f);
        f_brick[3].transform.rotation = Quaternion.Euler(7.224f, 0.0f, -180);
        f_brick[3].transform.localScale = new Vector3(0.7315421f, 1, 1);

        f_brick[4].transform.localPosition = new Vector3(8.2399f, 16.5178f, -10.28f);
        f_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0.0f, -180f);
        f_brick[4].transform.localScale = new Vector3(0.7315421f, 0.6690863f, 1);

        //원형별돌
        upDown[0].transform.localPosition = new Vector3(-5.541f, 6.18f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0.0f, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        //수리검

        shuriken[0].transform.localPosition = new Vector3(3.33f, 2.48f, -10.47f);
        shuriken[1].transform.localPosition = new Vector3(-5.19f, 4.24f, -10.47f);
        shuriken[2].transform.localPosition = new Vector3(2.619999f, 16.76f, -10.47f);
        //독침
        posion[0].transform.localPosition = new Vector3(5.19f, 8.15f, -10.43f);
        posion[1].transform.localPosition = new Vector3(-2.21f, 18.1f, -10.43f);
        //가시
        soward[0].transform.localPosition = new Vector3(9.12f, -0.33f, -10.27f);
        // soward[1] and soward[2] sit at the same y of 11.43, 0.63 apart in x.
        soward[1].transform.localPosition = new Vector3(-1.57f, 11.43f, -10.27f);
        soward[2].transform.localPosition = new Vector3(-2.2f, 11.43f, -10.27f);

        //사다리
        ladder[0].transform.localPosition = new Vector3(-2.8f, 1.26f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(6.54f, 3.76f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(5.28f, 11.46f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(-7.96f, 14.38f, -10.15f);
    }
}

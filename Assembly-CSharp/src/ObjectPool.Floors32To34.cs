/*
 * Lays out three consecutive floors of a pooled level in the same fixed order. Each method sets
 * per-type object counts, calls Next_Floor, and then places the pooled objects through their
 * transforms. The object arrays and count fields are shared instance state: each method sets all
 * of its counts before calling Next_Floor, and only then indexes the arrays. Each method uses
 * exactly as many indices per array as its count, so changing a count means adding or removing a
 * matching placement block. Floor_33 and Floor_34 also call Set_Star and place the star before
 * setting their counts.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds the floor with no star: 8 plain bricks, 5 f_bricks, one ladder, one upDown, one
    /// posion, two spears and two sowards.
    /// </summary>
    private void Floor_32()
    {
        // These counts must match the highest index used below plus one, for example n_brick up to
        // index 7 for a count of 8; an index past the array length throws
        // IndexOutOfRangeException.
        n_brick_count = 8;
        f_brick_count = 5;
        ladder_count = 1;
        soward_count = 2;
        posion_count = 1;
        updown_count = 1;
        spear_count = 2;
        // Called after every count is set and before any placement, so the placement lines below
        // run only once Next_Floor has returned.
        Next_Floor();

        n_brick[0].transform.localPosition = new Vector3(5.86f, 7.66f, -10.67f);
        // Positions use localPosition (relative to the parent), but rotation is assigned in world
        // space, so a rotated parent would make these angles differ from the local ones. A z angle
        // of -90 with an x scale of 1.94 makes this brick a long upright piece.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[0].transform.localScale = new Vector3(1.943698f, 0.32397f, 1f);

        n_brick[1].transform.localPosition = new Vector3(-4.51f, 8.04f, -10.69f);
        n_brick[1].transform.rotation = Quaternion.Euler(-6.185f, 0, 10.118f);
        n_brick[1].transform.localScale = new Vector3(1f, 1f, 1.64989f);

        n_brick[2].transform.localPosition = new Vector3(6.44f, 0.33f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(0.9246683f, 0.6115907f, 1f);

        n_brick[3].transform.localPosition = new Vector3(9.12f, 1.8f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0f, 180f);
        n_brick[3].transform.localScale = new Vector3(0.9251465f, 0.32397f, 1f);

        n_brick[4].transform.localPosition = new Vector3(9.48f, 3.6f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0f, 180f);
        n_brick[4].transform.localScale = new Vector3(0.636975f, 0.32397f, 1f);

        n_brick[5].transform.localPosition = new Vector3(7.18f, 5.01f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0f, 180f);
        n_brick[5].transform.localScale = new Vector3(0.63698f, 0.32397f, 1f);

        n_brick[6].transform.localPosition = new Vector3(6.39f, 6.36f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 180f);
        n_brick[6].transform.localScale = new Vector3(0.63698f, 0.32397f, 1f);

        // This brick is scaled far beyond the others (3.12 by 1.30 by 2.03) and sits lower at y
        // -2.09, so it forms a large block on the left rather than a thin ledge.
        n_brick[7].transform.localPosition = new Vector3(-7.6804f, -2.09f, -11.03604f);
        n_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[7].transform.localScale = new Vector3(3.118173f, 1.3029f, 2.028148f);

        f_brick[0].transform.localPosition = new Vector3(-0.29f, 7.6078f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0, 0);
        f_brick[0].transform.localScale = new Vector3(1.179375f, 0.4875f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-2.71f, 4.07f, -10.677f);
        // Euler angles are taken modulo 360, so -169.687 on z is the same as 190.313, a slight
        // tilt past upside-down.
        f_brick[1].transform.rotation = Quaternion.Euler(7.832f, 0, -169.687f);
        f_brick[1].transform.localScale = new Vector3(1.733966f, 0.77475f, 1f);

        f_brick[2].transform.localPosition = new Vector3(3.01f, 6.37f, -10.68f);
        f_brick[2].transform.rotation = Quaternion.Euler(7.224f, 0f, -180f);
        f_brick[2].transform.localScale = new Vector3(0.7315409f, 1f, 1f);

        f_brick[3].transform.localPosition = new Vector3(0.15f, -0.11f, -10.59f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -180f);
        f_brick[3].transform.localScale = new Vector3(1.094532f, 0.8913411f, 1f);

        f_brick[4].transform.localPosition = new Vector3(8.79f, 7.41f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 180f);
        f_brick[4].transform.localScale = new Vector3(0.4882197f, 0.2535328f, 1f);

        // Only the ladder's position is set; its rotation and scale are left as they are.
        ladder[0].transform.localPosition = new Vector3(-0.04f, 3.66f, -10.15f);

        upDown[0].transform.localPosition = new Vector3(-7.26f, 2.83f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.425f, 0, 0);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        // The posion's z rotation of 7.832 matches the x tilt on f_brick[1] just above, and the
        // two x positions differ by only 0.17.
        posion[0].transform.localPosition = new Vector3(-2.88f, 4.5f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, 7.832f);

        // Spears are placed near z -0.99, about ten units nearer the zero plane than the bricks at
        // about -10.67, so they sit at a different depth from the rest of the floor.
        spear[0].transform.localPosition = new Vector3(-8.35f, -5.3f, -0.98943f);
        spear[1].transform.localPosition = new Vector3(-0.88f, -2.07f, -0.98943f);

        soward[0].transform.localPosition = new Vector3(0.05f, 7.91f, -10.27f);
        soward[1].transform.localPosition = new Vector3(5.61f, 8.25f, -10.26f);
        // A z angle of -270.745 wraps to 89.255, turning this sword roughly a quarter turn, while
        // soward[0] keeps its rotation as it was.
        soward[1].transform.rotation = Quaternion.Euler(13.992f, 9.02f, -270.745f);
    }
    /// <summary>
    /// Builds a symmetric floor with a star at the top centre, 19 plain bricks, two f_bricks, a
    /// wood piece, one ladder and paired hazards on both sides.
    /// </summary>
    private void Floor_33()
    {
        // The star is placed before Next_Floor runs, unlike the pooled objects, which are placed
        // after it.
        Set_Star();
        star.transform.localPosition = new Vector3(-0.1f, 7.96f, -10.4f);
        n_brick_count = 19;
        f_brick_count = 2;
        ladder_count = 1;
        soward_count = 4;
        posion_count = 2;
        updown_count = 2;
        spear_count = 2;
        wood_count = 1;
        Next_Floor();
        
        // The wood starts at y 20, far above the other objects, which all lie between y -2.03 and
        // 8.04.
        wood[0].transform.localPosition = new Vector3(-1.7f, 20f, -10.57f);
        // Bricks 0, 8, 13, 14, 17 and 16 make up the left cluster near x -4. Bricks 9, 10, 11, 12,
        // 18 and 15 make up the right cluster near x 2.4 to 3.8, using almost the same angles and
        // scales, so an edit to one side usually needs the same edit on the other.
        n_brick[0].transform.localPosition = new Vector3(-4.13f, 7.38f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.66f, 0, -139.544f);
        n_brick[0].transform.localScale = new Vector3(1.11245f, 0.3174835f, 1f);

        // Bricks 1 to 7 all share a scale of about 0.95 by 1.05 by 1.12 and no rotation, in two
        // rows at y about 2.4 and y about -2.0.
        n_brick[1].transform.localPosition = new Vector3(6.028905f, 2.37f, -10.69841f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.9524709f, 1.05f, 1.120001f);

        n_brick[2].transform.localPosition = new Vector3(2.51f, -2.03f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[3].transform.localPosition = new Vector3(-3.75f, 2.37f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[3].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[4].transform.localPosition = new Vector3(-3.7f, -1.962486f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[5].transform.localPosition = new Vector3(-6.83f, 2.429999f, -10.7f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-0.4499999f, -1.962486f, -10.7f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[7].transform.localPosition = new Vector3(2.720001f, 2.41f, -10.7f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[7].transform.localScale = new Vector3(0.9524705f, 1.05f, 1.12f);

        n_brick[8].transform.localPosition = new Vector3(-2.79f, 6.91f, -10.67f);
        // A z angle of -229.548 wraps to 130.452, tilting the brick in the opposite direction from
        // the -139.544 used on brick 0.
        n_brick[8].transform.rotation = Quaternion.Euler(0.565f, 0f, -229.548f);
        n_brick[8].transform.localScale = new Vector3(1.053477f, 0.3174802f, 1f);

        n_brick[9].transform.localPosition = new Vector3(2.38f, 7.33f, -10.67f);
        n_brick[9].transform.rotation = Quaternion.Euler(0.66f, 0, -139.544f);
        n_brick[9].transform.localScale = new Vector3(1.038964f, 0.3174799f, 1f);

        n_brick[10].transform.localPosition = new Vector3(2.4604f, 6.1468f, -10.67f);
        n_brick[10].transform.rotation = Quaternion.Euler(0.766f, 0, -208.254f);
        n_brick[10].transform.localScale = new Vector3(0.9425347f, 0.3174801f, 1f);

        n_brick[11].transform.localPosition = new Vector3(3.6949f, 6.1891f, -10.67f);
        n_brick[11].transform.rotation = Quaternion.Euler(0.816f, 0, -160.001f);
        n_brick[11].transform.localScale = new Vector3(0.7760419f, 0.3174804f, 1f);

        n_brick[12].transform.localPosition = new Vector3(3.8f, 6.91f, -10.67f);
        n_brick[12].transform.rotation = Quaternion.Euler(0.565f, 0, -229.548f);
        n_brick[12].transform.localScale = new Vector3(1.061382f, 0.3174801f, 1f);

        n_brick[13].transform.localPosition = new Vector3(-4.14f, 6.1468f, -10.67f);
        n_brick[13].transform.rotation = Quaternion.Euler(0.766f, 0, -208.254f);
        n_brick[13].transform.localScale = new Vector3(0.9425303f, 0.3174801f, 1f);

        n_brick[14].transform.localPosition = new Vector3(-2.905502f, 6.1891f, -10.67f);
        n_brick[14].transform.rotation = Quaternion.Euler(0.816f, 0, -160f);
        n_brick[14].transform.localScale = new Vector3(0.7760407f, 0.3174804f, 1f);

        // Bricks 15 and 16 are small blocks at y 6.67, one under each top ledge (bricks 18 and 17
        // at y 7.82).
        n_brick[15].transform.localPosition = new Vector3(2.8691f, 6.67f, -10.571f);
        n_brick[15].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[15].transform.localScale = new Vector3(0.3907793f, 0.5470395f, 0.5835091f);

        n_brick[16].transform.localPosition = new Vector3(-3.69f, 6.67f, -10.57f);
        n_brick[16].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[16].transform.localScale = new Vector3(0.3907802f, 0.54704f, 0.5835102f);

        n_brick[17].transform.localPosition = new Vector3(-3.9006f, 7.82f, -10.67f);
        n_brick[17].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[17].transform.localScale = new Vector3(1.36946f, 0.3174801f, 1f);

        n_brick[18].transform.localPosition = new Vector3(2.76f, 7.82f, -10.67f);
        n_brick[18].transform.rotation = Quaternion.Euler(0f, 0, 0);
        n_brick[18].transform.localScale = new Vector3(1.36946f, 0.31748f, 1f);

        f_brick[0].transform.localPosition = new Vector3(-0.17966f, 6.09f, -10.627f);
        f_brick[0].transform.rotation = Quaternion.Euler(-8.926001f, 0, -270.915f);
        f_brick[0].transform.localScale = new Vector3(0.9257095f, 0.6734712f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-7.87f, -1.85f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0, 0);
        f_brick[1].transform.localScale = new Vector3(2.555984f, 0.6125f, 1f);

        ladder[0].transform.localPosition = new Vector3(8.83f, 2.19f, -10.06f);

        // Sets downCheck on the first element of the separate up array, not on upDown.
        up[0].downCheck = true;

        upDown[0].transform.localPosition = new Vector3(6.66f, 6.78f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        upDown[1].transform.localPosition = new Vector3(-8.96f, 3.284058f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(-6.956f, 0, 0);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        // The two posions sit at the same height, y 8.04, one above each side cluster at x -3.59
        // and 3.02.
        posion[0].transform.localPosition = new Vector3(-3.59f, 8.04f, -10.43f);
        posion[1].transform.localPosition = new Vector3(3.02f, 8.04f, -10.43f);

        spear[0].transform.localPosition = new Vector3(4.95f, 6.85f, -1.18f);
        // A z angle of -180 turns the first spear upside down, and it sits high at y 6.85; the
        // second spear keeps its rotation and sits low at y -6.38.
        spear[0].transform.rotation = Quaternion.Euler(0f, 0, -180f);
        spear[1].transform.localPosition = new Vector3(0.85f, -6.38f, -1.18f);

        // The swords form two pairs at y about 2.36. The right pair (x 5.35 and 2.12) turns +90 on
        // z and the left pair (x -2.66 and -5.81) turns -90, so the pairs face opposite ways.
        soward[0].transform.localPosition = new Vector3(5.349986f, 2.36102f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, 90f);
        soward[1].transform.localPosition = new Vector3(2.119986f, 2.36102f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 90f);
        soward[2].transform.localPosition = new Vector3(-2.660015f, 2.36f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -90f);
        soward[3].transform.localPosition = new Vector3(-5.810015f, 2.36f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, -90f);
    }
    /// <summary>
    /// Builds a floor with a star at upper right, a row of small bricks with ladders, one cannon
    /// and a row of four spears below.
    /// </summary>
    private void Floor_34()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(7.71f, 8.12f, -10.4f);
        n_brick_count = 7;
        f_brick_count = 1;
        // Six ladders are used, so ladder indices 0 to 5 must all exist after Next_Floor.
        ladder_count = 6;
        posion_count = 2;
        updown_count = 1;
        cannon_count = 1;
        spear_count = 4;
        Next_Floor();

        // The cannon sits at z -21.16, about ten units further along negative z than the bricks.
        // Its y rotation of -180.785 wraps to 179.215, turning it almost completely around.
        cannon[0].transform.localPosition = new Vector3(-0.44f, 2.72f, -21.16247f);
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0);

        n_brick[0].transform.localPosition = new Vector3(-9.075f, 5.0071f, -11.121f);
        n_brick[0].transform.rotation = Quaternion.Euler(-0.248f, 0f, -2.037f);
        // The scale's z of 1.64989 is the same value used on n_brick[1] in Floor_32.
        n_brick[0].transform.localScale = new Vector3(1.1754f, 1f, 1.64989f);

        // Bricks 1, 3, 4, 5 and 6 share y 7.35 and a scale of about 0.374 by 0.412 by 1.068,
        // spaced at x 5.56, 2.91, 0.26, -2.32 and -4.77.
        n_brick[1].transform.localPosition = new Vector3(5.56f, 7.35f, -10.69f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(0.373905f, 0.4123144f, 1.0683f);

        n_brick[2].transform.localPosition = new Vector3(-6.69f, -1.77f, -10.97509f);
        // -449.889 on z wraps to -89.889 (subtract -360), so this brick's stretched local y axis
        // (scale 6.54) lies almost horizontal, forming a long low slab.
        n_brick[2].transform.rotation = Quaternion.Euler(-4.479f, 0f, -449.889f);
        n_brick[2].transform.localScale = new Vector3(0.3416272f, 6.5419f, 1.264244f);

        n_brick[3].transform.localPosition = new Vector3(2.91f, 7.35f, -10.69f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[3].transform.localScale = new Vector3(0.37391f, 0.41231f, 1.0683f);

        n_brick[4].transform.localPosition = new Vector3(0.2599998f, 7.35f, -10.69f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[4].transform.localScale = new Vector3(0.37391f, 0.41231f, 1.0683f);

        n_brick[5].transform.localPosition = new Vector3(-4.77f, 7.35f, -10.69f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[5].transform.localScale = new Vector3(0.37391f, 0.41231f, 1.0683f);

        n_brick[6].transform.localPosition = new Vector3(-2.32f, 7.35f, -10.69f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[6].transform.localScale = new Vector3(0.37391f, 0.41231f, 1.0683f);

        f_brick[0].transform.localPosition = new Vector3(7.41f, 7.3208f, -10.80f);
        // -360.978 wraps to -0.978, so the star's ledge is almost level.
        f_brick[0].transform.rotation = Quaternion.Euler(-3.386f, 0f, -360.978f);
        f_brick[0].transform.localScale = new Vector3(1.368835f, 0.4365273f, 1f);

        // Ladders 0 and 2 to 5 sit at y 6.46, each within 0.05 in x of a small brick at y 7.35
        // (for example 5.59 under 5.56). Ladder 1 stands apart at x 8.08 and y 1.8.
        ladder[0].transform.localPosition = new Vector3(5.59f, 6.46f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(8.08f, 1.8f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(2.94f, 6.46f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(0.29f, 6.46f, -10.15f);
        ladder[4].transform.localPosition = new Vector3(-2.29f, 6.46f, -10.15f);
        ladder[5].transform.localPosition = new Vector3(-4.74f, 6.46f, -10.15f);

        upDown[0].transform.localPosition = new Vector3(-6.5888f, 4.19f, -10.656f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0f);
        upDown[0].transform.localScale = new Vector3(0.8371875f, 0.9165f, 0.94f);

        posion[0].transform.localPosition = new Vector3(6.99f, 7.62f, -10.52f);
        posion[1].transform.localPosition = new Vector3(8.46f, 7.62f, -10.52f);

        // The four spears share y -5.8 and are spaced 2.62 to 2.79 apart along x.
        spear[0].transform.localPosition = new Vector3(-7.79f, -5.8f, -1.01f);
        spear[1].transform.localPosition = new Vector3(-5f, -5.8f, -1.01f);
        spear[2].transform.localPosition = new Vector3(-2.36f, -5.8f, -1.01f);
        spear[3].transform.localPosition = new Vector3(0.26f, -5.8f, -1.01f);

        // The time values are assigned in pairs that rise by one: indices 2 and 3 get 1, 4 and 5
        // get 2, 6 and 7 get 3. These indices run past spear_count, so spearControls must have at
        // least eight elements.
        spearControls[2].time = 1;
        spearControls[3].time = 1;

        spearControls[4].time = 2;
        spearControls[5].time = 2;

        spearControls[6].time = 3;
        spearControls[7].time = 3;

    }

}

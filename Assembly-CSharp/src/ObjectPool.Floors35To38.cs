/*
 * Positions the pooled level pieces for floors 35 through 38. Each Floor_N method may first place
 * the star through Set_Star. It then assigns per-type counts, calls Next_Floor, and writes
 * hard-coded local position, rotation and scale into the slots of the n_brick, f_brick, ladder,
 * upDown, posion, soward, spear, wood and cannon arrays. In every method the counts are assigned
 * before Next_Floor and the arrays are indexed only after it, so edits must keep that order. Not
 * every count is assigned on every floor. Floor 37 may show a quest NPC and swap characters, and
 * floor 38 hides the NPC and moves it under brick_Folder.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds the densest of these four floors, with 18 plain bricks and five upDown pieces. Each
    /// count below equals the highest slot index used later plus one, so n_brick uses slots 0
    /// through 17 and upDown uses slots 0 through 4.
    /// </summary>
    private void Floor_35() //35층
    {
        // Set_Star comes before the star's localPosition is written, so this floor-specific
        // position is the one that holds.
        Set_Star();
        star.transform.localPosition = new Vector3(-7.79f, 14.01f, -10.61763f);

        // Keep each count in step with the blocks below it. Adding a placement block without
        // raising its count, or the reverse, breaks the match between the count and the slots that
        // are written.
        n_brick_count = 18;
        f_brick_count = 1;
        ladder_count = 7;
        posion_count = 7;
        soward_count = 5;
        updown_count = 5;
        spear_count = 7;
        wood_count = 1;
        // Next_Floor is called only after every count is set, and all array accesses in this
        // method follow it.
        Next_Floor();

        // The wood piece sits at y 25.3, higher than any other object placed on this floor (the
        // next highest are the spears at 20.35).
        wood[0].transform.localPosition = new Vector3(2.49f, 25.3f, -10.57f);

        // n_brick[0] is the wide base slab, with an x scale of 3.53, at the lower left.
        n_brick[0].transform.localPosition = new Vector3(-7.34f, -1.7f, -11.16f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(3.527309f, 0.7011914f, 1.538321f);

        // As x increases, bricks 1, 3, 4, 5, 6 and 7 go from x -2.1 to 8.7, and their z tilt goes
        // -32.341, -14.895, -3.993, 9.824, 25.46, 40.78. Together they form a bowl-shaped run,
        // while n_brick[2] lies flat above it at y 2.34.
        n_brick[1].transform.localPosition = new Vector3(-2.101299f, 0.6751671f, -10.66005f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, -32.341f);
        n_brick[1].transform.localScale = new Vector3(1.252301f, 0.3783519f, 0.9618304f);

        n_brick[2].transform.localPosition = new Vector3(-3.328f, 2.34f, -10.61f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(1.031747f, 0.3166685f, 0.7422638f);

        n_brick[3].transform.localPosition = new Vector3(-0.3599999f, -0.22f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -14.895f);
        n_brick[3].transform.localScale = new Vector3(1.252301f, 0.3783501f, 0.9618308f);

        n_brick[4].transform.localPosition = new Vector3(1.67f, -0.64f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -3.993f);
        n_brick[4].transform.localScale = new Vector3(1.252301f, 0.37835f, 0.9618308f);

        n_brick[5].transform.localPosition = new Vector3(5.11f, -0.4f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 9.824f);
        n_brick[5].transform.localScale = new Vector3(1.252301f, 0.37835f, 0.9618304f);

        n_brick[6].transform.localPosition = new Vector3(7.084626f, 0.1697521f, -10.66002f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 25.46f);
        n_brick[6].transform.localScale = new Vector3(1.252301f, 0.37835f, 0.9618304f);

        n_brick[7].transform.localPosition = new Vector3(8.715144f, 1.172794f, -10.66005f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 40.78f);
        n_brick[7].transform.localScale = new Vector3(1.009773f, 0.37835f, 0.9618301f);

        n_brick[8].transform.localPosition = new Vector3(9.52f, 2.28f, -10.58f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[8].transform.localScale = new Vector3(0.6395004f, 0.4553599f, 1f);

        // A 90 degree z rotation turns this brick's 1.33 x scale upright, making it a post under
        // the flat n_brick[10] at y 6.44.
        n_brick[9].transform.localPosition = new Vector3(-0.23f, 5.03f, -10.58f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, 90);
        n_brick[9].transform.localScale = new Vector3(1.333757f, 0.45536f, 1f);

        n_brick[10].transform.localPosition = new Vector3(-1.79f, 6.44f, -10.58f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[10].transform.localScale = new Vector3(2.569766f, 0.45536f, 1f);

        n_brick[11].transform.localPosition = new Vector3(7.41f, 4.36f, -10.58f);
        n_brick[11].transform.rotation = Quaternion.Euler(0, 0, -29.505f);
        n_brick[11].transform.localScale = new Vector3(0.6455528f, 0.45536f, 1f);

        n_brick[12].transform.localPosition = new Vector3(9.99f, 3.44f, -10.58f);
        n_brick[12].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[12].transform.localScale = new Vector3(0.6395f, 0.45536f, 1f);

        // Bricks 13 and 15 are a mirrored pair. Their x values, -1.07 and -8.98, center on about
        // -5.03, their Y (48.122) and Z (6.348) rotations are negated, and they share height 15.91
        // and depth -11.555. Bricks 14 and 16 likewise share y 14.76 and a -90 rotation.
        n_brick[13].transform.localPosition = new Vector3(-1.07064f, 15.9148f, -11.555f);
        n_brick[13].transform.rotation = Quaternion.Euler(0, -48.122f, -6.348001f);
        n_brick[13].transform.localScale = new Vector3(1.483261f, 0.8134006f, 0.8273f);

        n_brick[14].transform.localPosition = new Vector3(-0.4932699f, 14.76f, -10.69f);
        n_brick[14].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[14].transform.localScale = new Vector3(1.54109f, 0.8134f, 1f);

        n_brick[15].transform.localPosition = new Vector3(-8.98f, 15.9148f, -11.555f);
        n_brick[15].transform.rotation = Quaternion.Euler(0, 48.122f, 6.348001f);
        n_brick[15].transform.localScale = new Vector3(1.48326f, 0.8134f, 0.8273f);

        n_brick[16].transform.localPosition = new Vector3(-9.08f, 14.76f, -10.69f);
        n_brick[16].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[16].transform.localScale = new Vector3(1.54109f, 0.8134f, 1f);

        n_brick[17].transform.localPosition = new Vector3(9.62f, 12.7f, -11.122f);
        n_brick[17].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[17].transform.localScale = new Vector3(0.43473f, 0.675f, 1.64989f);

        // The -89.395 z rotation swings this slab's 1.72 x scale to run almost vertically.
        f_brick[0].transform.localPosition = new Vector3(7.2416f, 15.87f, -10.847f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.424f, 0, -89.395f);
        f_brick[0].transform.localScale = new Vector3(1.721437f, 0.4578907f, 1.203068f);

        // Ladders get position only, so they keep whatever rotation and scale they already hold.
        // Ladders 2 and 3 share y 16.04 beside bricks 13 through 16, and ladders 5 and 6 share y
        // 11.12.
        ladder[0].transform.localPosition = new Vector3(3.46f, 13.33f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-5.45f, 2.17f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(-7.76f, 16.04f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(-1.88f, 16.04f, -10.15f);
        ladder[4].transform.localPosition = new Vector3(8.39f, 14.23f, -10.15f);
        ladder[5].transform.localPosition = new Vector3(-3.75f, 11.12f, -10.15f);
        ladder[6].transform.localPosition = new Vector3(-5.91f, 11.12f, -10.15f);

        // Each up entry is set just before the upDown slot with the same index. Entries 0, 1, 3
        // and 4 get downCheck set to true, while entry 2 gets only limit set to 5.
        up[0].downCheck = true;

        // upDown 0 through 2 share a scale and a -3.725 x tilt and stand in a row at x 5.57, 3.8
        // and 2.04.
        upDown[0].transform.localPosition = new Vector3(5.57f, 4.809999f, -10.68f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.725f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.8363904f, 1f, 1f);

        up[1].downCheck = true;

        upDown[1].transform.localPosition = new Vector3(3.8f, 4.19f, -10.656f);
        upDown[1].transform.rotation = Quaternion.Euler(-3.725f, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.8363904f, 1f, 1f);

        up[2].limit = 5f;

        upDown[2].transform.localPosition = new Vector3(2.04f, 4.809999f, -10.68f);
        upDown[2].transform.rotation = Quaternion.Euler(-3.725f, 0, 0);
        upDown[2].transform.localScale = new Vector3(0.8363904f, 1f, 1f);

        up[3].downCheck = true;

        upDown[3].transform.localPosition = new Vector3(0.2f, 12.05f, -10.65925f);
        upDown[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[3].transform.localScale = new Vector3(0.84375f, 0.925f, 1f);

        up[4].downCheck = true;

        upDown[4].transform.localPosition = new Vector3(6.610001f, 11.99f, -10.65925f);
        upDown[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[4].transform.localScale = new Vector3(0.9375f, 1f, 1f);

        // Poisons 0 through 3 are tilted to follow the sloped bricks beneath them. For example,
        // posion[0] at -32.079 sits at x -2.03 over n_brick[1], which is tilted -32.341.
        posion[0].transform.localPosition = new Vector3(-2.03f, 0.93f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, -32.079f);

        posion[1].transform.localPosition = new Vector3(0.2f, -0.17f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(0, 0, -21.08f);

        posion[2].transform.localPosition = new Vector3(7.75f, 0.77f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0, 0, 37.245f);

        posion[3].transform.localPosition = new Vector3(6.09f, -0.01f, -10.43f);
        posion[3].transform.rotation = Quaternion.Euler(0, 0, 12.405f);

        posion[4].transform.localPosition = new Vector3(7.59f, 14.62f, -10.23946f);
        posion[4].transform.rotation = Quaternion.Euler(-4.767f, 8.751f, -88.761f);

        // No rotation is written for posion[5] and posion[6], so they keep their existing
        // rotation. Both sit at y 6.7, just above n_brick[10] at y 6.44, within its x span.
        posion[5].transform.localPosition = new Vector3(-1.94f, 6.7f, -10.43f);

        posion[6].transform.localPosition = new Vector3(-0.34f, 6.7f, -10.43f);

        // Swords 0 through 4 trace the same bowl as the bricks. Their tilts go -29.17, -19.336,
        // -7.299, 8.722, 35.675 as x goes from -2.48 to 8.12.
        soward[0].transform.localPosition = new Vector3(-2.48f, 1.13f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, -29.17f);

        soward[1].transform.localPosition = new Vector3(-0.27f, -0.02f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, -19.336f);

        soward[2].transform.localPosition = new Vector3(2.05f, -0.4697208f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -7.299f);

        soward[3].transform.localPosition = new Vector3(5.65f, -0.09f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 8.722f);

        soward[4].transform.localPosition = new Vector3(8.12f, 1f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0, 0, 35.675f);

        // Spears use a local z near -1 instead of the -10 to -11 range that the other pieces use.
        spear[0].transform.localPosition = new Vector3(0.5009032f, -3.51f, -1.179999f);
        spear[0].transform.rotation = Quaternion.Euler(0, 0, 90);

        spear[1].transform.localPosition = new Vector3(-11.64f, 9.23f, -1.18f);
        spear[1].transform.rotation = Quaternion.Euler(0, 0, -90);

        spear[2].transform.localPosition = new Vector3(0.4310261f, 0.7299999f, -1.179999f);
        // Adding 360 to -269.863 gives 90.137, so spear[2] faces almost the same way as spear[0]
        // at 90. Likewise, spear[6] at -269.998 is 90.002.
        spear[2].transform.rotation = Quaternion.Euler(0, 0, -269.863f);

        spear[3].transform.localPosition = new Vector3(-0.51f, 20.35f, -0.9894304f);
        spear[3].transform.rotation = Quaternion.Euler(0, 0, -180);

        spear[4].transform.localPosition = new Vector3(1.67f, 20.35f, -0.9894304f);
        spear[4].transform.rotation = Quaternion.Euler(0, 0, -180);

        spear[5].transform.localPosition = new Vector3(-11.62f, 16.29f, -0.9894304f);
        spear[5].transform.rotation = Quaternion.Euler(0, 0, -90);

        spear[6].transform.localPosition = new Vector3(2.34f, 5.630001f, -0.9894304f);
        spear[6].transform.rotation = Quaternion.Euler(0, 0, -269.998f);
    }

    /// <summary>
    /// Lays out a sparse floor with no Set_Star call: two plain and two f bricks, one ladder, two
    /// upDown pieces, three poisons, four spears and one wood piece. soward_count and cannon_count
    /// are not assigned here.
    /// </summary>
    private void Floor_36() //36층
    {
        n_brick_count = 2;
        f_brick_count = 2;
        ladder_count = 1;
        posion_count = 3;
        updown_count = 2;
        spear_count = 4;
        wood_count = 1;
        Next_Floor();

        wood[0].transform.localPosition = new Vector3(-2.37f, 13.33f, -10.81f);

        // Unlike the z-tilted bricks of floor 35, this brick tilts -8.388 about x.
        n_brick[0].transform.localPosition = new Vector3(-1.15f, 5.37f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(-8.388f, 0, 0);
        n_brick[0].transform.localScale = new Vector3(0.7088175f, 0.6028185f, 1f);

        n_brick[1].transform.localPosition = new Vector3(-3.24f, 5.34f, -10.69f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.3236912f, 0.42f, 1.120001f);

        // The two f_brick slabs form the left and right ground, tilted about x by -4.178 and
        // 6.636.
        f_brick[0].transform.localPosition = new Vector3(-6.85f, -1.76f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(-4.178f, 0, 0);
        f_brick[0].transform.localScale = new Vector3(3.730341f, 0.65f, 1f);

        f_brick[1].transform.localPosition = new Vector3(3.71f, -0.42608f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(6.636f, 0, 0);
        f_brick[1].transform.localScale = new Vector3(2.69774f, 0.5146863f, 1f);

        ladder[0].transform.localPosition = new Vector3(-3.22f, 2.84f, -10.06f);

        // The scale is written in full even though it is unity, because floor 35 gives this same
        // upDown slot a scale of 0.836. No up fields are set on this floor, so downCheck and limit
        // keep the values already on them.
        upDown[0].transform.localPosition = new Vector3(-7.85f, 3.63f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(-2.849f, 0, 0);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        upDown[1].transform.localPosition = new Vector3(7.81f, -0.2f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(-2.849f, 0, 0);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        // Poisons here get position only and keep their current rotation.
        posion[0].transform.localPosition = new Vector3(-3.03f, -1.37f, -10.43f);

        posion[1].transform.localPosition = new Vector3(2.61f, -0.11f, -10.43f);

        posion[2].transform.localPosition = new Vector3(6.14f, -0.11f, -10.43f);

        spear[0].transform.localPosition = new Vector3(-10.36038f, -1.75f, -1.18f);
        spear[0].transform.rotation = Quaternion.Euler(0, 0, 0);

        // Adding 360 to -270 gives 90, matching the spear orientation used on floor 35.
        spear[1].transform.localPosition = new Vector3(9.55f, -1.61f, -1.18f);
        spear[1].transform.rotation = Quaternion.Euler(0, 0, -270);

        // Adding 360 to -449.984 gives -89.984, so spears 2 and 3 point nearly opposite to
        // spear[1].
        spear[2].transform.localPosition = new Vector3(-3.02f, 10.49f, -1.18f);
        spear[2].transform.rotation = Quaternion.Euler(0, 0, -449.984f);

        spear[3].transform.localPosition = new Vector3(1.74f, 11.54f, -1.18f);
        spear[3].transform.rotation = Quaternion.Euler(0, 0, -449.984f);
    }

    /// <summary>
    /// Lays out floor 37 with a star and a single cannon. Outside challenge mode, and while
    /// quest_State is below 4, it also shows the quest NPC under floor_1 and swaps the visible
    /// character.
    /// </summary>
    private void Floor_37() //37층
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-1.65f, 3.91f, -10.61763f);

        // challenge_check is tested first, so quest_State is parsed only outside challenge mode,
        // and int.Parse throws if quest_State is not an integer string. For example, a value of
        // "3" shows the NPC, while "4" leaves it as it was.
        if (!LevelMove.challenge_check && int.Parse(item.quest_State) < 4)
        {
            item.quest_npc_object.SetActive(true);

            // SetParent with a single argument keeps the NPC's world position, so localPosition is
            // assigned afterward to place it at (0, -3.53, 0) relative to floor_1. Swapping these
            // two lines would leave it offset from the new parent.
            item.quest_npc_object.gameObject.transform.SetParent(floor_1.transform);
            item.quest_npc_object.transform.localPosition = new Vector3(0, -3.53f, 0);
            // main_chr is hidden and duver_chr is shown only under the same condition that shows
            // the NPC. Outside that branch, this method changes neither character.
            quest_Stage.main_chr.SetActive(false);
            quest_Stage.duver_chr.SetActive(true);
        }

        // cannon_count is set here. spear_count and wood_count are not assigned on this floor.
        n_brick_count = 8;
        f_brick_count = 3;
        ladder_count = 1;
        posion_count = 2;
        updown_count = 1;
        soward_count = 1;
        cannon_count = 1;
        Next_Floor();

        // The cannon's positive z of 0.042 is far from the -11.122 depth used by the bricks.
        cannon[0].transform.localPosition = new Vector3(0.5f, -0.98f, 0.04199982f);

        n_brick[0].transform.localPosition = new Vector3(8.4865f, 0.51f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -3.576f);
        n_brick[0].transform.localScale = new Vector3(1.1131f, 1f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(1.76f, 1.55f, -11.122f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(1.07236f, 0.4027739f, 1.64989f);

        n_brick[2].transform.localPosition = new Vector3(-7.78f, 2.83f, -11.122f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(2.917552f, 0.4027703f, 1.649891f);

        // Adding 360 to -223.475 gives 136.525 about z.
        n_brick[3].transform.localPosition = new Vector3(-1.64f, 6.47f, -11.122f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -223.475f);
        n_brick[3].transform.localScale = new Vector3(0.7820301f, 0.4027702f, 1.649891f);

        n_brick[4].transform.localPosition = new Vector3(-1.91f, 1.519998f, -11.122f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(1.07236f, 0.40277f, 1.64989f);

        n_brick[5].transform.localPosition = new Vector3(0.01f, 4.36f, -11.122f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.4155394f, 0.40277f, 1.64989f);

        n_brick[6].transform.localPosition = new Vector3(2.78f, 3.160004f, -11.122f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(0.723843f, 0.40277f, 1.64989f);

        n_brick[7].transform.localPosition = new Vector3(-2.48f, 3.13f, -11.122f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[7].transform.localScale = new Vector3(0.723843f, 0.40277f, 1.64989f);

        f_brick[0].transform.localPosition = new Vector3(-7.53f, -1.88f, -11.122f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(2.895117f, 0.6575918f, 1.64989f);

        // f_brick[1] uses the same 6.636 x tilt as floor 36's f_brick[1], with a 1 x scale.
        f_brick[1].transform.localPosition = new Vector3(5.26f, 4.1f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(6.636f, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1f, 0.65759f, 1.64989f);

        f_brick[2].transform.localPosition = new Vector3(-2.29f, -1.880001f, -11.122f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[2].transform.localScale = new Vector3(1.467034f, 0.65759f, 1.64989f);


        ladder[0].transform.localPosition = new Vector3(0.1f, 0.96f, -10.15f);

        // A single upDown piece, with no up fields set on this floor.
        upDown[0].transform.localPosition = new Vector3(7.9039f, 3.19f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        // The sword gets position only and keeps its current rotation.
        soward[0].transform.localPosition = new Vector3(-1.75f, -1.59f, -10.5f);

        posion[0].transform.localPosition = new Vector3(3.24f, 3.44f, -10.27f);

        posion[1].transform.localPosition = new Vector3(-2.51f, 3.439999f, -10.27f);
    }
    /// <summary>
    /// Lays out floor 38 with a star, five plain bricks, two ladders, one upDown piece, one poison,
    /// four spears and one wood piece, then sets timing values on spearControls.
    /// </summary>
    private void Floor_38() //38층
    {
        Set_Star();
        star.transform.localPosition = new Vector3(6.58f, 4.53f, -10.61763f);

        // The NPC is hidden and moved under brick_Folder unconditionally, undoing floor 37's
        // reparenting whether or not that branch ran. Only SetParent is called here, so its world
        // position is kept.
        item.quest_npc_object.SetActive(false);
        item.quest_npc_object.gameObject.transform.SetParent(brick_Folder.transform);

        n_brick_count = 5;
        ladder_count = 2;
        posion_count = 1;
        updown_count = 1;
        spear_count = 4;
        wood_count = 1;
        Next_Floor();

        wood[0].transform.localPosition = new Vector3(-1.25f, 16f, -10.57f);

        // Bricks 0 and 2 share the -96.91 rotation and nearly the same scale. Bricks 3 and 4 share
        // -194.906, which is 165.094 after adding 360.
        n_brick[0].transform.localPosition = new Vector3(6.5f, 1.81f, -10.7f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -96.91f);
        n_brick[0].transform.localScale = new Vector3(1.510358f, 0.5642598f, 1.12f);

        n_brick[1].transform.localPosition = new Vector3(-7.44f, -1.86f, -10.7f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(2.90224f, 0.5937454f, 1.120001f);

        n_brick[2].transform.localPosition = new Vector3(-6.19f, 8.34f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -96.91f);
        n_brick[2].transform.localScale = new Vector3(1.510361f, 0.5642606f, 1.120001f);

        n_brick[3].transform.localPosition = new Vector3(-5.03f, 8.74f, -10.7f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -194.906f);
        n_brick[3].transform.localScale = new Vector3(1.057252f, 0.5642603f, 1.12f);

        n_brick[4].transform.localPosition = new Vector3(-5.268f, 7.569996f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -194.906f);
        n_brick[4].transform.localScale = new Vector3(1.057253f, 0.5642608f, 1.120001f);

        // Both ladders sit at about y 3.5 with depth -10.06, the same depth used on floor 36.
        ladder[0].transform.localPosition = new Vector3(-0.15f, 3.52f, -10.06f);

        ladder[1].transform.localPosition = new Vector3(-4.28f, 3.49f, -10.06f);

        upDown[0].transform.localPosition = new Vector3(7.83f, -0.12f, -10.7f);
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.8510605f, 0.97062f, 1.141901f);

        posion[0].transform.localPosition = new Vector3(6.57f, 2.81f, -10.27f);

        // These spear angles reduce as follows: -332.717 is 27.283, -338.163 is 21.837, -366.986
        // is -6.986, and -340.442 is 19.558.
        spear[0].transform.localPosition = new Vector3(-5.61f, -6.85f, -1.18f);
        spear[0].transform.rotation = Quaternion.Euler(0, 0, -332.717f);

        spear[1].transform.localPosition = new Vector3(-5.55f, -4.187347f, -1.18f);
        spear[1].transform.rotation = Quaternion.Euler(0, 0, -338.163f);

        spear[2].transform.localPosition = new Vector3(-3.482971f, -2.486275f, -1.18f);
        spear[2].transform.rotation = Quaternion.Euler(0, 0, -366.986f);

        spear[3].transform.localPosition = new Vector3(1.58f, -3.32f, -1.18f);
        spear[3].transform.rotation = Quaternion.Euler(0, 0, -340.442f);

        // These writes come after Next_Floor. spearControls entries 2 and 3 get a time of 2, and
        // entries 4 through 7 get 3.
        spearControls[2].time = 2f;
        spearControls[3].time = 2f;
        spearControls[4].time = 3f;
        spearControls[5].time = 3f;
        spearControls[6].time = 3f;
        spearControls[7].time = 3f;
    }
}

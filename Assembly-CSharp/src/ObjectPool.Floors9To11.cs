/*
 * Lays out floors 9, 10 and 11 as private ObjectPool methods that each follow one sequence: call
 * Set_Star and place the star, parent the birds used on that floor to floor_1, assign the per-type
 * object counts, call Next_Floor, then apply hard-coded local positions, world rotations and local
 * scales to indexed pool entries. On every floor the counts match the indices touched afterward,
 * for example n_brick_count 12 with n_brick[0] to n_brick[11] on floor 9. Floor 10 also sets lift
 * direction and limits through the up array and can show a tutorial box. Floor 11 places posion
 * entries and uses no lifts.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
    #region Floor_9
    /// <summary>
    /// Builds floor 9 with all three birds, twelve n_brick and three f_brick pieces, one lift, two
    /// ladders, five soward entries and no posion entries. sphere_count, button_count,
    /// turning_block_count and quest_block_count are not assigned in this method.
    /// </summary>
    private void Floor_9()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-0.39f, -0.34f, -10.4f);

        // Parent
        blue_Bird.transform.SetParent(floor_1.transform);
        // All three birds are under floor_1 before their local positions are set below, so those
        // positions are measured in floor_1's space. SetParent keeps the world position by
        // default, but the local positions set later overwrite it.
        yellow_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);

        // Count
        n_brick_count = 12;
        // Keep each count in step with the entries positioned below: 3 f_brick for f_brick[0..2],
        // and likewise 12 n_brick, 1 lift, 2 ladders and 5 soward.
        f_brick_count = 3;
        updown_count = 1;
        ladder_count = 2;
        soward_count = 5;
        posion_count = 0;

        // Next_Floor runs only after every count is assigned and before any pool entry is
        // positioned. Floors 10 and 11 keep the same order.
        Next_Floor();

        // Transform.Position
        blue_Bird.transform.localPosition = new Vector3(-1.85f, 7.42f, -10.44f);
        // Positions are local to the parent, but transform.rotation is a world rotation, so these
        // Euler angles do not add to any rotation floor_1 has.
        blue_Bird.transform.rotation = Quaternion.Euler(5.495f, 237.709f, 0);

        red_Bird.transform.localPosition = new Vector3(-1.78f, 4.29f, -10.59f);
        red_Bird.transform.rotation = Quaternion.Euler(4.809f, 151.743f, 3.158f);

        yellow_Bird.transform.localPosition = new Vector3(8.64f, 2.87f, -10.27f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0);

        n_brick[0].transform.localPosition = new Vector3(-0.23f, 1.88f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -22.877f);
        // localScale acts along the brick's own axes before rotation, so here x 0.826 is the long
        // side and y 0.34 the thickness, and the whole piece is tilted -22.9 degrees about z.
        n_brick[0].transform.localScale = new Vector3(0.8257173f, 0.3398663f, 1);

        n_brick[1].transform.localPosition = new Vector3(2.83f, 3.6517f, -10.67f);
        // A -90 degree z rotation turns the brick's local x axis to point down, so localScale.x of
        // 1.187 becomes the height of an upright piece. n_brick[7] to n_brick[11] use the same
        // rotation.
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[1].transform.localScale = new Vector3(1.186973f, 0.4394884f, 1);

        n_brick[2].transform.localPosition = new Vector3(-2.19f, 6.39f, -10.67f);
        // n_brick[2] to n_brick[5] add small x and y tilts to their z angle. Euler angles wrap
        // every 360 degrees, so -224.757 about z gives the same turn as 135.243.
        n_brick[2].transform.rotation = Quaternion.Euler(-1.044f, -1.516f, -124.549f);
        n_brick[2].transform.localScale = new Vector3(1.679142f, 0.6900006f, 1);

        n_brick[3].transform.localPosition = new Vector3(-2.216292f, 4.251327f, -10.66998f);
        n_brick[3].transform.rotation = Quaternion.Euler(-1.307f, 1.296f, -224.757f);
        n_brick[3].transform.localScale = new Vector3(1.218855f, 0.6900007f, 1);

        n_brick[4].transform.localPosition = new Vector3(-1.366292f, 4.261326f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(1.11f, 1.469f, -307.068f);
        n_brick[4].transform.localScale = new Vector3(1.218861f, 0.6900004f, 1);

        n_brick[5].transform.localPosition = new Vector3(-1.266292f, 5.471326f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(-1.387f, 1.21f, -221.102f);
        n_brick[5].transform.localScale = new Vector3(1.218861f, 0.6900002f, 1);

        n_brick[6].transform.localPosition = new Vector3(0.23f, -1.306961f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(-1.808f, -0.343f, -169.269f);
        n_brick[6].transform.localScale = new Vector3(1.089408f, 0.4138554f, 1);

        n_brick[7].transform.localPosition = new Vector3(8.95f, 2.03f, -10.67f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[7].transform.localScale = new Vector3(1.186971f, 0.4394905f, 1);

        n_brick[8].transform.localPosition = new Vector3(6.08f, 3.85f, -10.67f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[8].transform.localScale = new Vector3(1.186971f, 0.4394905f, 1);

        n_brick[9].transform.localPosition = new Vector3(8.8f, 6.21f, -10.67f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[9].transform.localScale = new Vector3(1.186971f, 0.4394905f, 1);

        n_brick[10].transform.localPosition = new Vector3(6.030001f, 8.17f, -10.67f);
        n_brick[10].transform.rotation = Quaternion.Euler(0, 0, -90f);
        // n_brick[10] and n_brick[11] keep the upright rotation with shorter x scales, 0.92 and
        // 0.625, so they stand lower than the 1.187 pieces.
        n_brick[10].transform.localScale = new Vector3(0.9199024f, 0.4394905f, 1);

        n_brick[11].transform.localPosition = new Vector3(3.28f, 0.76f, -10.67f);
        n_brick[11].transform.rotation = Quaternion.Euler(0, 0, -90f);
        n_brick[11].transform.localScale = new Vector3(0.6254306f, 0.4133481f, 1);

        f_brick[0].transform.localPosition = new Vector3(-7.78f, -2.01f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(2.890603f, 1.0f, 1);

        f_brick[1].transform.localPosition = new Vector3(2.1f, -1.216885f, -10.67f);
        // The -180 degree z rotation flips f_brick[1] upside down, while f_brick[2] keeps 0. Both
        // share the -1.84 degree x tilt.
        f_brick[1].transform.rotation = Quaternion.Euler(-1.84f, 0, -180f);
        f_brick[1].transform.localScale = new Vector3(0.8339029f, 0.69f, 1);

        f_brick[2].transform.localPosition = new Vector3(5f, -0.97f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(-1.84f, 0, 0);
        f_brick[2].transform.localScale = new Vector3(0.6254253f, 0.5087788f, 1);

        // Ladders on floors 9 and 10 get only a position. Their rotation and scale stay as they
        // were before this method ran.
        ladder[0].transform.localPosition = new Vector3(1.9f, 2.44f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(-4.46f, 3.11f, -10.06f);

        // upDown[0] gets no downCheck or limit on this floor, so it keeps the values
        // Initialization_Count reset them to (rising, limit 8).
        upDown[0].transform.localPosition = new Vector3(7.2f, -0.65f, -10.538f);
        // Setting the rotation to identity keeps an angle left from an earlier floor from carrying
        // over to this lift.
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(1.1f, 1.2f, 1.183494f);

        // Each soward sits beside an upright brick: soward[0] at (3.11, 3.74) next to n_brick[1],
        // soward[1] and soward[2] beside n_brick[8] and n_brick[10] near x 6, and soward[3] and
        // soward[4] beside n_brick[7] and n_brick[9] near x 8.8. The first three lie to the right
        // of their bricks and turn -90 degrees. The last two lie to the left and turn +90, so the
        // two groups face opposite ways.
        soward[0].transform.localPosition = new Vector3(3.11f, 3.74f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, -90f);
        soward[1].transform.localPosition = new Vector3(6.4f, 3.94f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, -90f);
        soward[2].transform.localPosition = new Vector3(6.31f, 7.78f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -90f);
        soward[3].transform.localPosition = new Vector3(8.72f, 1.94f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 90f);
        soward[4].transform.localPosition = new Vector3(8.6f, 5.93f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0, 0, 90f);
    }
    #endregion

    #region Floor_10
    /// <summary>
    /// Builds floor 10, the tallest of the three with the star at y 28.5. It is the only floor here
    /// that assigns sphere, button, turning block and quest block counts and sets lift direction
    /// through the up array.
    /// </summary>
    private void Floor_10()
    {
        // With first_floor at 10 or below, tutorial_Number becomes 9 and tutorial_box[0] is moved
        // under floor_1. At 11 or above, neither the tutorial number nor the box is touched.
        if (item.first_floor < 11)
        {
            tutorial_Stage1.tutorial_Number = 9;
            tutorial_box[0].transform.SetParent(floor_1.transform);
            // The box is re-parented first, so this position is local to floor_1 like the rest of
            // the floor.
            tutorial_box[0].transform.localPosition = new Vector3(3.49f, 22.56f, -11.40701f);
        }
        Set_Star();
        star.transform.localPosition = new Vector3(8.3f, 28.5f, -10.4f);

        // Parent
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);

        // Count
        n_brick_count = 14;
        f_brick_count = 7;
        updown_count = 4;
        ladder_count = 5;
        soward_count = 6;
        posion_count = 0;
        // sphere, button, turning_block and quest_block counts are each 1, matching the single [0]
        // entry of each type placed after Next_Floor.
        sphere_count = 1;
        button_count = 1;
        turning_block_count = 1;
        quest_block_count = 1;

        Next_Floor();

        // 퀘스트 물약
        // 토글 여러 블록
        quest_block[0].transform.localPosition = new Vector3(-2.96f, 24f, -10.7f);

        turning_block[0].transform.localPosition = new Vector3(7.365029f, 26.211f, -10.7f);
        turning_block[0].transform.rotation = Quaternion.Euler(0, 0, 90f);
        // The 90 degree z rotation stands turning_block[0] on end, so x scale 1.568 is its height.
        // Its y scale of 0.558 matches the thickness of n_brick[5], n_brick[8], n_brick[9] and
        // n_brick[13].
        turning_block[0].transform.localScale = new Vector3(1.567765f, 0.5581406f, 1.12f);

        // button[0] shares x -7.28 with n_brick[6] and sits about 0.95 above it.
        button[0].transform.localPosition = new Vector3(-7.28f, 8.259998f, -10.441f);

        sphere[0].transform.localPosition = new Vector3(-0.82f, 24.83f, -10.7f);

        // Transform.Position
        blue_Bird.transform.localPosition = new Vector3(0.79f, 5.93f, -10.26999f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0);

        red_Bird.transform.localPosition = new Vector3(4.930001f, 14.26f, -10.59001f);
        red_Bird.transform.rotation = Quaternion.Euler(4.809f, 237.294f, 3.158f);

        yellow_Bird.transform.localPosition = new Vector3(-2.81f, 5.8f, -10.43138f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 101.937f, 0);

        n_brick[0].transform.localPosition = new Vector3(-7.54f, -1.91f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(2.945054f, 1.0f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(-3.64f, 1.75f, -11.122f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        // At x scale 9.317, n_brick[1] is the widest piece on these three floors.
        n_brick[1].transform.localScale = new Vector3(9.317224f, 0.7375f, 1.64989f);

        n_brick[2].transform.localPosition = new Vector3(-2.0587f, 25.92f, -10.827f);
        n_brick[2].transform.rotation = Quaternion.Euler(-18.204f, -2.729f, 14.543f);
        n_brick[2].transform.localScale = new Vector3(1.565059f, 0.4527302f, 1);

        n_brick[3].transform.localPosition = new Vector3(3.89f, -1.91f, -11.122f);
        n_brick[3].transform.rotation = Quaternion.Euler(7f, 0, -5.192f);
        n_brick[3].transform.localScale = new Vector3(1, 0.6125f, 1.64989f);

        n_brick[4].transform.localPosition = new Vector3(-4.3653f, 10.73851f, -11.37983f);
        n_brick[4].transform.rotation = Quaternion.Euler(10.755f, 6.111f, 43.116f);
        n_brick[4].transform.localScale = new Vector3(4.769162f, 0.383994f, 1.841394f);

        n_brick[5].transform.localPosition = new Vector3(4.76f, 17.46f, -10.7f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(0.8251395f, 0.5581406f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-7.28f, 7.310001f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 90f);
        n_brick[6].transform.localScale = new Vector3(1.104625f, 1.893456f, 0.9618314f);

        n_brick[7].transform.localPosition = new Vector3(-6.751893f, 16.96537f, -11.2372f);
        n_brick[7].transform.rotation = Quaternion.Euler(5.158f, -3.159f, -33.843f);
        n_brick[7].transform.localScale = new Vector3(3.685543f, 0.3706798f, 1.93413f);

        // n_brick[5], n_brick[8], n_brick[9] and n_brick[13] form an unrotated column at x about
        // 4.76. Their y values are 17.46, 14.06, 10.63 and 20.40, which gives steps of 3.43, 3.40
        // and 2.94 when sorted.
        n_brick[8].transform.localPosition = new Vector3(4.760002f, 14.06f, -10.7f);
        n_brick[8].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[8].transform.localScale = new Vector3(0.8251405f, 0.55814f, 1.12f);

        n_brick[9].transform.localPosition = new Vector3(4.760003f, 10.63f, -10.7f);
        n_brick[9].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[9].transform.localScale = new Vector3(0.8251405f, 0.55814f, 1.12f);

        n_brick[10].transform.localPosition = new Vector3(-8.56f, 9.643085f, -11.08f);
        n_brick[10].transform.rotation = Quaternion.Euler(13.392f, -6.687f, -62.291f);
        n_brick[10].transform.localScale = new Vector3(1.119272f, 0.45273f, 1.596254f);

        n_brick[11].transform.localPosition = new Vector3(-4.33f, 21.066f, -11.74f);
        n_brick[11].transform.rotation = Quaternion.Euler(9.465f, 6.009f, 39.023f);
        n_brick[11].transform.localScale = new Vector3(3.868248f, 0.4517376f, 2.436075f);

        n_brick[12].transform.localPosition = new Vector3(-0.2f, 23.89604f, -11.73f);
        n_brick[12].transform.rotation = Quaternion.Euler(6.06f, 0, 0);
        n_brick[12].transform.localScale = new Vector3(1.517384f, 0.5102211f, 2.262612f);

        n_brick[13].transform.localPosition = new Vector3(4.760003f, 20.40001f, -10.7f);
        n_brick[13].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[13].transform.localScale = new Vector3(0.8251405f, 0.55814f, 1.12f);

        f_brick[0].transform.localPosition = new Vector3(7.37f, 6.7f, -11.122f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(1, 0.6575918f, 1.64989f);

        f_brick[1].transform.localPosition = new Vector3(-2.48f, -1.91f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1, 1, 1.64989f);

        f_brick[2].transform.localPosition = new Vector3(7.24f, -1.91f, -11.122f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[2].transform.localScale = new Vector3(1.6875f, 0.85f, 1.64989f);

        f_brick[3].transform.localPosition = new Vector3(1.32f, -1.91f, -11.122f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, -180f);
        // f_brick[3] and f_brick[4] are flipped by -180 degrees about z. The other f_brick pieces
        // on this floor keep z at 0 or turn it by about 80 to 90 degrees.
        f_brick[3].transform.localScale = new Vector3(1.4875f, 1, 1.64989f);

        f_brick[4].transform.localPosition = new Vector3(4.92f, 5.67f, -11.122f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -180f);
        f_brick[4].transform.localScale = new Vector3(1.4875f, 0.525f, 1.64989f);

        f_brick[5].transform.localPosition = new Vector3(-0.01f, 19.57f, -10.66f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, -90f);
        // The -90 degree z rotation stands f_brick[5] upright, so its x scale of 3.996 gives the
        // height of this tall piece near y 19.57.
        f_brick[5].transform.localScale = new Vector3(3.996265f, 0.4326102f, 0.9618304f);

        f_brick[6].transform.localPosition = new Vector3(-9.326055f, 19.76826f, -11.51099f);
        f_brick[6].transform.rotation = Quaternion.Euler(0, -6.418f, -81.617f);
        f_brick[6].transform.localScale = new Vector3(1.119272f, 0.4527301f, 1.916832f);

        ladder[0].transform.localPosition = new Vector3(7.77f, 10.37f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(6.69f, 17.6f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(7.61f, 1.74f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(5.05f, 23.9f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(-4.73f, 5.62f, -10.06f);

        // downCheck true marks a lift that moves down. Lifts 0 and 1 set no limit, so each keeps
        // the limit of 8 that Initialization_Count gave it.
        up[0].downCheck = true; // 밑으로 서서히 내려감
        upDown[0].transform.localPosition = new Vector3(-2.91f, 5.29f, -10.67f);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        up[1].downCheck = true; // 밑으로 서서히 내려감
        upDown[1].transform.localPosition = new Vector3(0.76f, 5.44f, -10.67f);
        upDown[1].transform.localScale = new Vector3(1, 1, 1);

        up[2].downCheck = false; // 올라옴 limit = 13
        // The same index links up and upDown, so up[2] configures the lift placed at upDown[2].
        // The limits differ per lift: 13 for this one, which starts at y 11.05, and 23 for up[3],
        // which starts at y 17.59.
        up[2].limit = 13;
        upDown[2].transform.localPosition = new Vector3(1.9f, 11.05f, -10.7f);
        upDown[2].transform.localScale = new Vector3(0.8921708f, 1.0175f, 1.197061f);

        up[3].downCheck = false; // 올라옴 limit = 23
        up[3].limit = 23;
        upDown[3].transform.localPosition = new Vector3(2.48f, 17.59f, -10.7f);
        upDown[3].transform.localScale = new Vector3(0.89217f, 1, 1.19706f);

        soward[0].transform.localPosition = new Vector3(4.28f, 5.28f, -10.55f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, -180);

        soward[1].transform.localPosition = new Vector3(1.02f, -1.32f, -10.55f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 0);

        // soward[2] and soward[3] get no rotation and keep the one they already had. soward[2] to
        // soward[5] share y 2.15, a row just above n_brick[1] at y 1.75.
        soward[2].transform.localPosition = new Vector3(-5.12f, 2.15f, -10.55f);

        soward[3].transform.localPosition = new Vector3(-4.52f, 2.150002f, -10.55f);

        soward[4].transform.localPosition = new Vector3(-0.92f, 2.150002f, -10.55f);
        soward[4].transform.rotation = Quaternion.Euler(0, 0, 0);

        // soward[5] uses z -10.27, unlike the -10.55 of the other sowards on this floor.
        soward[5].transform.localPosition = new Vector3(2.72f, 2.150002f, -10.27f);
        soward[5].transform.rotation = Quaternion.Euler(0, 0, 0);
    }
    #endregion

    #region Floor_11
    /// <summary>
    /// Builds floor 11 with only the red and yellow birds, because blue_Bird is neither re-parented
    /// nor moved here. It uses no lifts and three posion entries, and like floor 9 it does not
    /// assign sphere, button, turning block or quest block counts.
    /// </summary>
    private void Floor_11()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-0.25f, 8.94f, -10.4f);

        // Parent
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);

        // Count
        n_brick_count = 8;
        f_brick_count = 6;
        // With updown_count at 0, no up or upDown entry is configured on this floor.
        updown_count = 0;
        ladder_count = 1;
        soward_count = 2;
        posion_count = 3;

        Next_Floor();

        // Transform.Position
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 162.325f, 0);
        // The rotation and position of red_Bird are independent assignments, so their order here
        // has no effect.
        red_Bird.transform.localPosition = new Vector3(-6.06f, 4.9f, -10.29868f);

        yellow_Bird.transform.localPosition = new Vector3(-6.85f, 4.94f, -10.437f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 190.627f, 0);

        n_brick[0].transform.localPosition = new Vector3(-6.52f, -1.96f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(4.650608f, 1.0f, 1);

        n_brick[1].transform.localPosition = new Vector3(-7.61f, 5.5334f, -10.63426f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 90f);
        n_brick[1].transform.localScale = new Vector3(1.063366f, 0.3983431f, 1);

        // n_brick[1] to n_brick[3], n_brick[6] and n_brick[7] build a small frame around both
        // birds. Upright posts stand at x -7.61 and -5.46, a thin floor piece sits at y 4.81, and
        // two slanted pieces near y 6.75 are turned 52.7 and 135.2 degrees about z.
        n_brick[2].transform.localPosition = new Vector3(-6.9658f, 4.81f, -10.89f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[2].transform.localScale = new Vector3(1.858609f, 0.2058389f, 1);

        n_brick[3].transform.localPosition = new Vector3(-7.64f, 6.74f, -10.53f);
        n_brick[3].transform.rotation = Quaternion.Euler(-0.997f, 0, 52.691f);
        n_brick[3].transform.localScale = new Vector3(1.585216f, 0.3485121f, 1);

        n_brick[4].transform.localPosition = new Vector3(-1.640925f, 0.9068354f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -180f);
        n_brick[4].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        n_brick[5].transform.localPosition = new Vector3(3.85f, 5.2871f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[5].transform.localScale = new Vector3(1.17938f, 0.365625f, 1);

        n_brick[6].transform.localPosition = new Vector3(-5.46f, 5.53f, -10.63426f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 90f);
        n_brick[6].transform.localScale = new Vector3(1.063364f, 0.3983402f, 1);

        n_brick[7].transform.localPosition = new Vector3(-5.41f, 6.77f, -10.57f);
        n_brick[7].transform.rotation = Quaternion.Euler(-0.997f, 0, 135.223f);
        n_brick[7].transform.localScale = new Vector3(1.585221f, 0.2579044f, 1);

        f_brick[0].transform.localPosition = new Vector3(3.38f, 1.1847f, -10.973f);
        f_brick[0].transform.rotation = Quaternion.Euler(8.206f, 0, -180f);
        // f_brick[0] combines an 8.2 degree x tilt with the -180 degree z flip and has a deeper z
        // scale of 1.327 than the other f_brick pieces.
        f_brick[0].transform.localScale = new Vector3(2.459567f, 0.93685f, 1.3274f);

        f_brick[1].transform.localPosition = new Vector3(-3.77f, -0.73f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[2].transform.localPosition = new Vector3(0.3590746f, 2.498775f, -10.67052f);
        f_brick[2].transform.rotation = Quaternion.Euler(5.337f, 0, -180f);
        f_brick[2].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[3].transform.localPosition = new Vector3(7.329075f, 7.7f, -10.67052f);
        f_brick[3].transform.rotation = Quaternion.Euler(5.661f, 0, -180f);
        f_brick[3].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[4].transform.localPosition = new Vector3(1.455894f, 7.222521f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -27.574f);
        f_brick[4].transform.localScale = new Vector3(1.17938f, 0.4875f, 1);

        f_brick[5].transform.localPosition = new Vector3(4.17f, 8.48f, -10.67f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, 12.548f);
        f_brick[5].transform.localScale = new Vector3(0.6549922f, 0.4875f, 1);

        // posion[0] and posion[1] sit at y 1.69, above f_brick[0] centred at (3.38, 1.18).
        // posion[2] sits near f_brick[3] at (7.33, 7.7).
        posion[0].transform.localPosition = new Vector3(1.77f, 1.69f, -10.43f);

        posion[1].transform.localPosition = new Vector3(3.67f, 1.69f, -10.43f);

        posion[2].transform.localPosition = new Vector3(7.05f, 7.93f, -10.43f);

        soward[0].transform.localPosition = new Vector3(4.04f, 5.52f, -10.27f);
        // The sowards get no rotation on this floor. soward[0] sits just above n_brick[5] and
        // soward[1] just above n_brick[4].
        soward[1].transform.localPosition = new Vector3(-1.77f, 1.18f, -10.27f);

        ladder[0].transform.localPosition = new Vector3(6.92f, 3.7f, -10.15f);
        // ladder[0] is the only ladder on these three floors whose rotation is set: -89.926
        // degrees about x and 179.914 about z.
        ladder[0].transform.rotation = Quaternion.Euler(-89.926f, 0, 179.914f);
    }
    #endregion
}

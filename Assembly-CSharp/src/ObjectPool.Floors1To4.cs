/*
 * Lays out the first four floors by moving pooled scene objects into place instead of creating new
 * ones. Each Floor_N method first reparents the birds, the bound cube and the tutorial boxes under
 * floor_1. It then assigns this floor's per-kind counts and calls Next_Floor. Finally it writes
 * hard-coded local positions, rotations and scales into the pooled arrays. Each count equals the
 * number of entries of that array the method goes on to place. Tutorial placement runs only while
 * the stored floor value "N" matches one of the strings "1" up to the number of the floor being
 * built.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds floor 1: three tutorial boxes on a first visit, three birds, seven normal and four f
    /// bricks, a bound cube and six sand pieces.
    /// </summary>
    void Floor_1()
    {
        //튜토리얼 상자 기타 ['N']
        if ((player.stage_Quest_Achivement.item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "1")
        {
            // SetParent comes before localPosition because localPosition is measured from the
            // current parent. Reversed, each box would be placed relative to its old parent and
            // then carried along when reparented. The check reads the value through
            // player.stage_Quest_Achivement.item and compares its string form, so only an exact
            // "1" enters this block.
            tutorial_box[0].transform.SetParent(floor_1.transform);
            tutorial_box[1].transform.SetParent(floor_1.transform);
            tutorial_box[2].transform.SetParent(floor_1.transform);
            tutorial_box[0].transform.localPosition = new Vector3(-7.192119f, -1.02f, -11.40701f);
            tutorial_box[1].transform.localPosition = new Vector3(-1.56f, 1.29f, -11.40701f);
            tutorial_box[2].transform.localPosition = new Vector3(2.49f, 3.14f, -11.40701f);
        }
        //cube
        cube.transform.SetParent(floor_1.transform);
        // The birds are reparented here so that the localPosition values written after Next_Floor
        // are relative to floor_1.
        blue_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);

        // Each count matches the entries positioned below: n_brick[0..6] is 7 and f_brick[0..3] is
        // 4. Types with no entries on this floor get 0. Adding or removing a placed brick means
        // changing its count too.
        n_brick_count = 7;
        f_brick_count = 4;
        updown_count = 0;
        ladder_count = 0;
        soward_count = 0;
        posion_count = 0;

        // The counts are assigned before this call, so anything Next_Floor reads from them already
        // holds floor 1's numbers. The transforms below are written only after it returns.
        Next_Floor();
        #region bound_box
        // The cube's 24.35 x-scale makes it a long flat slab under the whole floor. Floor_2
        // narrows it to 19.6, and Floor_3 hides it.
        cube.transform.localPosition = new Vector3(0.1199994f, -2.264f, -11.03604f);
        cube.transform.localScale = new Vector3(24.35176f, 1.3029f, (float)5.671717f);
        #endregion

        #region bound_floor
        // The sand pieces are not reparented in this method, so their localPosition is relative to
        // whatever parent they already have. Their rotation is set in world space rather than
        // local space.
        sand[0].transform.localPosition = new Vector3(-4.136011f, -2.02532f, -10.22f);
        sand[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        sand[0].transform.localScale = new Vector3(0.8998211f, 0.6893378f, 1.0f);

        sand[1].transform.localPosition = new Vector3(6.147818f, -2.170605f, -10.22f);
        sand[1].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 0);
        sand[1].transform.localScale = new Vector3(1.011637f, 0.7905905f, 1.0f);

        sand[2].transform.localPosition = new Vector3(-1.15873f, -2.114726f,  - 10.91f);
        sand[2].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 0.00f);
        sand[2].transform.localScale = new Vector3(1.01164f, 0.6617938f, 0.37781f);

        sand[3].transform.localPosition = new Vector3(-7.529463f, -2.137078f, -10.80f);
        sand[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        sand[3].transform.localScale = new Vector3(0.5726748f, 0.6493117f, 0.5722632f);

        sand[4].transform.localPosition = new Vector3(8.478354f, -2.114726f, -10.91f);
        // Of the six sand pieces, only this one is tilted: 8.873 degrees about the x axis.
        sand[4].transform.rotation = Quaternion.Euler(8.873f, 0, 0);
        sand[4].transform.localScale = new Vector3(0.4586304f, 0.6601336f, 0.3788671f);

        sand[5].transform.localPosition = new Vector3(2.00864f, -2.02532f, -10.22f);
        sand[5].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 0.00f);
        sand[5].transform.localScale = new Vector3(1.385093f, 0.6893401f, 1.0f);
        #endregion

        #region bird
        blue_Bird.transform.localPosition = new Vector3(-1.143f, -0.133f, -10.437f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 270.0f, 0.0f);

        red_Bird.transform.localPosition = new Vector3(4.56f, 3.75f, -10.44f);
        red_Bird.transform.rotation = Quaternion.Euler(12.466f, 230.33f, 1.850f);

        yellow_Bird.transform.localPosition = new Vector3(-7.08f, 4.56f, -10.437f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 90.0f, 0.0f);
        #endregion

        #region item_brick
        // The 33.886-degree z rotation leans this brick. A 1.5551 y-scale stretches it into a
        // slanted post.
        n_brick[0].transform.localPosition = new Vector3(-4.65f, -1.4982126f, -10.89f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 33.886f);
        n_brick[0].transform.localScale = new Vector3(1f, 1.5551f, 1f);

        n_brick[1].transform.localPosition = new Vector3(-1.48f, -1.28f, -10.89f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[1].transform.localScale = new Vector3(0.59712f, 2.5011f, 1f);

        n_brick[2].transform.localPosition = new Vector3(0.44f, -0.84f, -10.89f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[2].transform.localScale = new Vector3(0.8893334f, 3.898f, 1f);

        // A 90-degree z turn with a 2.807 x-scale makes this piece stand upright about 2.8 units
        // tall.
        n_brick[3].transform.localPosition = new Vector3(-9.14f, 5.17f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
        n_brick[3].transform.localScale = new Vector3(2.807384f, 0.7779584f, 1f);

        n_brick[4].transform.localPosition = new Vector3(-8.21f, 4.32f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[4].transform.localScale = new Vector3(1.358189f, 0.48279f, 1.0f);

        n_brick[5].transform.localPosition = new Vector3(-8.64f, 5.51f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[5].transform.localScale = new Vector3(0.5974975f, 0.48279f, 1.0f);

        n_brick[6].transform.localPosition = new Vector3(8.83f, 6.61f, -10.77917f);
        n_brick[6].transform.rotation = Quaternion.Euler(0.0f, 2.442f, 2.572f);
        n_brick[6].transform.localScale = new Vector3(0.7815399f, 0.5908f, 1.0f);

        f_brick[0].transform.localPosition = new Vector3(7.08f, 2.25f, -10.67166f);
        f_brick[0].transform.rotation = Quaternion.Euler(-1.044f, 5.271f, -70.119f);
        f_brick[0].transform.localScale = new Vector3(4.660801f, 1.0f, 1f);

        f_brick[1].transform.localPosition = new Vector3(2.6661f, -0.75f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.029f, 0.00f, 90.429f);
        f_brick[1].transform.localScale = new Vector3(2.557927f, 1.615692f, 1.0f);

        f_brick[2].transform.localPosition = new Vector3(7.57f, 5.57f, -10.78f);
        f_brick[2].transform.rotation = Quaternion.Euler(-4.246f, 2.442f, -0.218f);
        f_brick[2].transform.localScale = new Vector3(1.203483f, 0.6219613f, 1.0f);

        f_brick[3].transform.localPosition = new Vector3(5.46f, -0.23f, -10.96f);
        // A z angle of -613.511 degrees is the same orientation as 106.489 degrees, because adding
        // two full turns gives -613.511 + 720 = 106.489.
        f_brick[3].transform.rotation = Quaternion.Euler(2.059f, 3.972f, -613.511f);
        f_brick[3].transform.localScale = new Vector3(3.739183f, 1.81998f, 1.25560f);
        #endregion
    }
    /// <summary>
    /// Builds floor 2: two tutorial boxes, three birds, three normal bricks and four up-down pieces
    /// on a narrower bound cube.
    /// </summary>
    void Floor_2()
    {
        // Runs for floor values "1" or "2". With N = "2", Floor_1 skipped its tutorial boxes, but
        // this block and the ones in Floor_3 and Floor_4 still run.
        if ((item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "1" || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "2")
        {
            // Advances the tutorial's floor counter, hides its signal arrow and moves it to step 3
            // before the boxes are placed.
            tutorial_Stage1.current_floor++;
            tutorial_Stage1.signal_Arrow.SetActive(false);
            tutorial_Stage1.tutorial_Number = 3;
            // Only boxes 0 and 1 are placed here. tutorial_box[2] is not moved by this method.
            tutorial_box[0].transform.SetParent(floor_1.transform);
            tutorial_box[1].transform.SetParent(floor_1.transform);
            tutorial_box[0].transform.localPosition = new Vector3(-2.7f, -0.39f, -11.40701f);
            tutorial_box[1].transform.localPosition = new Vector3(1.22f, 1.78f, -11.40701f);
        }
        //cube
        cube.transform.SetParent(floor_1.transform);

        blue_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);

        // Three normal bricks and four up-down pieces match n_brick[0..2] and upDown[0..3] below.
        // No f bricks are placed on this floor.
        n_brick_count = 3;
        f_brick_count = 0;
        updown_count = 4;
        ladder_count = 0;
        soward_count = 0;
        posion_count = 0;

        Next_Floor();
        #region bound_box
        cube.transform.localPosition = new Vector3(0.1599999f, -2.18f, -9.41f);
        cube.transform.localScale = new Vector3(19.59863f, 1.3029f, (float)5.671717f);
        #endregion

        #region bound_floor
        // On this floor most sand pieces also carry small local scales in z, between 0.38 and
        // 0.66, instead of 1.
        sand[0].transform.localPosition = new Vector3(-0.16f, -1.990011f, -11.06f);
        sand[0].transform.rotation = Quaternion.Euler(0.0f, 1.895f, 0.0f);
        sand[0].transform.localScale = new Vector3(0.76487f, 0.8521547f, 0.4778958f);

        sand[1].transform.localPosition = new Vector3(-2.24f, -2.068242f, -11.04f);
        sand[1].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 0);
        sand[1].transform.localScale = new Vector3(0.5613003f, 0.7905909f, 0.5452605f);

        sand[2].transform.localPosition = new Vector3(-4.2f, -1.844726f, -11.09f);
        sand[2].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 0.00f);
        sand[2].transform.localScale = new Vector3(0.6871159f, 0.5364315f, 0.3778135f);

        sand[3].transform.localPosition = new Vector3(6.587314f, -2.045891f, -10.78f);
        sand[3].transform.rotation = Quaternion.Euler(0.0f, -1.74f, 2.937f);
        sand[3].transform.localScale = new Vector3(1.178306f, 0.9877463f, 0.6636812f);

        sand[4].transform.localPosition = new Vector3(3.221984f, -1.990011f, -10.78f);
        sand[4].transform.rotation = Quaternion.Euler(0.0f, 0, 8.972f);
        sand[4].transform.localScale = new Vector3(0.6744114f, 0.5600706f, 0.3778108f);

        sand[5].transform.localPosition = new Vector3(1.746278f, -1.69f, -10.78f);
        sand[5].transform.rotation = Quaternion.Euler(0.0f, 0.00f, 1.567f);
        sand[5].transform.localScale = new Vector3(0.3419516f, 0.2287758f, 0.3778108f);
        #endregion

        #region bird
        blue_Bird.transform.localPosition = new Vector3(6.159986f, 3.27f, -10.43701f);
        blue_Bird.transform.rotation = Quaternion.Euler(5.495f, 237.709f, 0.0f);

        red_Bird.transform.localPosition = new Vector3(4.24f, -0.14f, -10.43701f);
        red_Bird.transform.rotation = Quaternion.Euler(5.495f, 237.709f, 0.0f);

        yellow_Bird.transform.localPosition = new Vector3(1.72f, 1.04f, -10.27f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0.0f);
        #endregion

        #region item_brick
        n_brick[0].transform.localPosition = new Vector3(-2.5f, -1.14f, -11.05f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        n_brick[0].transform.localScale = new Vector3(0.5962209f, 1.359136f, 1.276001f);

        n_brick[1].transform.localPosition = new Vector3(-0.46f, -0.59f, -11.05f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0, 0);
        n_brick[1].transform.localScale = new Vector3(0.5962202f, 2.834975f, 1.276001f);

        n_brick[2].transform.localPosition = new Vector3(-4.67f, -1.57f, -11.05f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        n_brick[2].transform.localScale = new Vector3(0.5962202f, 1.35914f, 1.276f);

        // downCheck is set true on up[0] and up[2] only. This method leaves up[1] and up[3] as
        // they were.
        up[0].downCheck = true;
        upDown[0].transform.localPosition = new Vector3(1.510009f, 0.57f, -10.46021f);
        upDown[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        upDown[0].transform.localScale = new Vector3(0.8385105f, 0.9965f, 0.6490702f);

        upDown[1].transform.localPosition = new Vector3(4.03009f, -0.62f, -10.46019f);
        upDown[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        upDown[1].transform.localScale = new Vector3(0.8385105f, 0.9965f, 0.6490702f);

        up[2].downCheck = true;

        upDown[2].transform.localPosition = new Vector3(6.000219f, 2.814841f, -10.46019f);
        upDown[2].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        upDown[2].transform.localScale = new Vector3(0.8385105f, 0.9965f, 0.6490702f);

        upDown[3].transform.localPosition = new Vector3(8.070192f, -0.25f, -10.46019f);
        upDown[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        upDown[3].transform.localScale = new Vector3(0.8385105f, 0.9965f, 0.6490702f);
        #endregion
    }
    /// <summary>
    /// Builds floor 3: a star, two birds, five normal bricks, one f brick, one up-down piece and
    /// four ladders. The bound cube is hidden.
    /// </summary>
    void Floor_3()
    {
        // Runs for floor values "1", "2" or "3". Each floor adds one more accepted string, so a
        // larger stored value skips the tutorial on the earlier floors.
        if ((item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "1" || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "2" || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "3")
        {
            tutorial_Stage1.current_floor++;
            tutorial_box[0].transform.SetParent(floor_1.transform);
            tutorial_box[1].transform.SetParent(floor_1.transform);
            // The boxes are positioned, and box 1 also gets a new scale and a zero world rotation,
            // because Floor_1 left it at its own size.
            tutorial_box[0].transform.localPosition = new Vector3(-3.37f, 0.03f, -11.40701f);
            tutorial_box[1].transform.localPosition = new Vector3(-1.84f, 4.36f, - 11.40701f);
            tutorial_box[1].transform.localScale = new Vector3(6.586546f, 2.32217f, 2.83781f);
            tutorial_box[1].transform.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
            // The tutorial moves to step 5, and its arrow-colour coroutine is started on
            // tutorial_Stage1. Passing the name as a string means a misspelt or renamed method is
            // not caught at compile time.
            tutorial_Stage1.tutorial_Number = 5;
            tutorial_Stage1.StartCoroutine("ChageArrowColor");
        }
        // Set_Star runs before the star's localPosition is written, so the position set here is
        // the final one for this floor.
        Set_Star();
        star.transform.localPosition = new Vector3(5.47f, 6.37f, -10.4f);

        // The blue bird goes back under bird_Floder and is deactivated, which takes it out of this
        // floor. Only the red and yellow birds are placed below.
        blue_Bird.transform.SetParent(bird_Floder.transform);
        blue_Bird.SetActive(false);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);

        n_brick_count = 5;
        f_brick_count = 1;
        updown_count = 1;
        ladder_count = 4;
        soward_count = 0;
        posion_count = 0;

        Next_Floor();

        #region bound_box
        // The cube is only deactivated here, not reparented or moved, so it keeps floor 2's
        // transform while hidden.
        cube.SetActive(false);
        #endregion

        #region bird
        // The z value is written as a double literal and cast to float. The result is the same as
        // the f-suffixed literals used elsewhere.
        red_Bird.transform.localPosition = new Vector3(0.67f, 6.61f, (float)-10.52483);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 242.782f, 0.0f);

        yellow_Bird.transform.localPosition = new Vector3(3.27f, -1.48f,-10.33f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0.0f);
        #endregion

        #region item_brick

        n_brick[0].transform.localPosition = new Vector3(5.3466f, 5.47f, -10.45f);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        n_brick[0].transform.localScale = new Vector3(0.44998f, 0.6592641f, 0.8301235f);

        n_brick[1].transform.localPosition = new Vector3(-2.2f, 1.96f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0, -1.004f);
        n_brick[1].transform.localScale = new Vector3(1.5368f, 0.45337f, 1.0f);

        n_brick[2].transform.localPosition = new Vector3(0.46f, 6.14f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0, 0.0f);
        n_brick[2].transform.localScale = new Vector3(1f, 1f, 1f);

        n_brick[3].transform.localPosition = new Vector3(-5.23f, -2.07f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        // A 6.66 x-scale turns this brick into a wide ground slab. Together with n_brick[4], it
        // forms the floor in place of the hidden cube.
        n_brick[3].transform.localScale = new Vector3(6.660871f, 0.9649697f, 1.000001f);

        n_brick[4].transform.localPosition = new Vector3(6.39f, -2.07f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[4].transform.localScale = new Vector3(2.978294f, 0.96497f, 1f);

        f_brick[0].transform.localPosition = new Vector3(7.5f, 1.133352f, -10.66921f);
        // The 180-degree z rotation turns this f brick upside down, with a slight -1.175-degree
        // tilt about x.
        f_brick[0].transform.rotation = Quaternion.Euler(-1.175f, 0, 180f);
        f_brick[0].transform.localScale = new Vector3(1.146375f, 0.49978f, 1f);

        // The ladders get only a localPosition. Their rotation and scale stay as set elsewhere,
        // and ladder_count 4 matches ladder[0..3].
        ladder[0].transform.localPosition = new Vector3(-4.38f, 1.84f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-1.9f, 5.8f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(3.24f, 4.9f, -10.15f);
        ladder[3].transform.localPosition = new Vector3(7.72f, 7.17f, -10.15f);

        // The single up-down piece is reset to a unit scale and a zero rotation, replacing floor
        // 2's 0.84 x 1.0 x 0.65 scale on upDown[0].
        upDown[0].transform.localPosition = new Vector3(2.99f, -1.99f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);
        #endregion
    }
    /// <summary>
    /// Builds floor 4: a star, red and blue birds, eight normal bricks, two f bricks, two up-down
    /// pieces and three ladders.
    /// </summary>
    void Floor_4()
    {
        // Accepts floor values "1" through "4". Any other string, including one with padding or
        // extra characters, skips tutorial placement.
        if ((item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "1" || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "2" || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "3"
            || (item.publicTable_Json["rows"][0]["floor"]["N"]).ToString() == "4")
        {
            // This sets step 8 and places only box 0. Unlike Floor_2 and Floor_3, it does not
            // increment current_floor.
            tutorial_Stage1.tutorial_Number = 8;
            tutorial_box[0].transform.SetParent(floor_1.transform);
            tutorial_box[0].transform.localPosition = new Vector3(8.89f, 8.01f, -11.40701f);
        }
        Set_Star();
        star.transform.localPosition = new Vector3(-0.58f, 7.39f, -10.4f);
        // The yellow bird is parked under bird_Floder and deactivated. The blue bird, parked on
        // floor 3, is reparented back under floor_1 here.
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);

        // These counts match n_brick[0..7], f_brick[0..1], upDown[0..1] and ladder[0..2] as placed
        // below.
        n_brick_count = 8;
        f_brick_count = 2;
        updown_count = 2;
        ladder_count = 3;
        soward_count = 0;
        posion_count = 0;

        Next_Floor();

        #region bird
        red_Bird.transform.localPosition = new Vector3(-4.3f, 7.43f, -10.71f);
        red_Bird.transform.rotation = Quaternion.Euler(4.35f, 243.876f, 3.887f);

        blue_Bird.transform.localPosition = new Vector3(4.823f, 3.523f, -10.5f);
        blue_Bird.transform.rotation = Quaternion.Euler(5.495f, 237.709f, 0.0f);
        #endregion

        #region item_brick

        // The 10.67 x-scale stretches this brick into the floor's main ground strip, which stands
        // in for the bound cube that Floor_3 hid.
        n_brick[0].transform.localPosition = new Vector3(-2.29f, -1.93f, (float)-10.67);
        n_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0);
        n_brick[0].transform.localScale = new Vector3(10.67406f, 1f, 1f);

        n_brick[1].transform.localPosition = new Vector3(-4.34f, 3.31f, -10.7f);
        // The 90-degree z turn stands this brick upright as a wall, with its 3.41 x-scale becoming
        // its height.
        n_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0, 90f);
        n_brick[1].transform.localScale = new Vector3(3.41386f, 0.5581406f, 1.12f);

        n_brick[2].transform.localPosition = new Vector3(-4f, 7.2091f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.0f, 0, -1.199f);
        n_brick[2].transform.localScale = new Vector3(1.494505f, 0.459375f, 1.12f);

        n_brick[3].transform.localPosition = new Vector3(3.35f, 2.54f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        n_brick[3].transform.localScale = new Vector3(0.6170523f, 0.3783519f, 0.9618304f);

        n_brick[4].transform.localPosition = new Vector3(-0.54f, 2.18f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0.0f, 0, 90f);
        n_brick[4].transform.localScale = new Vector3(3.898205f, 0.5581405f, 1.12f);

        n_brick[5].transform.localPosition = new Vector3(-3.87f, 3.3f, -10.7f);
        // The -39.984 and 55.031-degree z angles on n_brick[5] and n_brick[6] make sloped ramps
        // between the upright walls.
        n_brick[5].transform.rotation = Quaternion.Euler(0.0f, 0, -39.984f);
        n_brick[5].transform.localScale = new Vector3(0.949397f, 0.45937f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-1.68f, 0.53f, -10.7f);
        n_brick[6].transform.rotation = Quaternion.Euler(0.0f, 0, 55.031f);
        n_brick[6].transform.localScale = new Vector3(1.894433f, 0.4593701f,1.12f);

        n_brick[7].transform.localPosition = new Vector3(6.2f, 0.86f, -10.66f);
        n_brick[7].transform.rotation = Quaternion.Euler(0.0f, 0, 0f);
        n_brick[7].transform.localScale = new Vector3(0.6170502f, 0.37835f, 0.9618304f);

        f_brick[0].transform.localPosition = new Vector3(2.39f, 1.55f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0.0f, 0, 0f);
        f_brick[0].transform.localScale = new Vector3(0.9651877f, 0.4553627f, 1f);

        f_brick[1].transform.localPosition = new Vector3(7.8999f, 1.7f, -10.66f);
        f_brick[1].transform.rotation = Quaternion.Euler(0.0f, 0, 0f);
        f_brick[1].transform.localScale = new Vector3(0.9949934f, 0.37835f, 0.9618304f);

        // As on floor 3, only positions are set for the three ladders. ladder[3] keeps the
        // position Floor_3 gave it.
        ladder[0].transform.localPosition = new Vector3(-5.67f, 2.08f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(0.86f, 1.98f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(8.07f, 5.44f, -10.06f);

        upDown[0].transform.localPosition = new Vector3(-7.8052f, 3.5488f, -10.725f);
        upDown[0].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[0].transform.localScale = new Vector3(0.8866685f, 1.046095f, 1.2307f);

        // On this floor only up[1] gets downCheck set true. up[0] keeps whatever value it had
        // before this method ran.
        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3(4.77f, 3.12f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        upDown[1].transform.localScale = new Vector3(0.7370204f, 0.85f, 1f);
        #endregion
    }
}

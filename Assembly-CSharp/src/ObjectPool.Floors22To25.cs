/*
 * Lays out four level floors by reusing pooled scene objects. Each Floor_N method first parents
 * the birds it needs under floor_1, or moves an unused bird under bird_Floder and deactivates it.
 * It then writes per-type count fields, calls Next_Floor, and afterwards assigns local positions,
 * world rotations and scales to the leading entries of each object array. The indices placed after
 * Next_Floor stay within the counts written just before it in the same method. Floor_23 to
 * Floor_25 also call Set_Star and place star. Any count, rotation or scale a floor does not assign
 * keeps the value it already held.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Floor_22 uses only the red and blue birds and never calls Set_Star or touches star, unlike
    /// the other three floors here. wood_count and cannon_count are not assigned, so Next_Floor
    /// runs with whatever values those fields already hold.
    /// </summary>
    void Floor_22()
    {
        // SetParent with the default argument keeps the world pose, so it is the localPosition
        // writes after Next_Floor that place each bird; parenting first makes those coordinates
        // relative to floor_1.
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // Yellow is moved under bird_Floder and deactivated because this floor places only red and
        // blue; its position and rotation are left as they were.
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);

        // Each count equals the number of entries placed below: two n_brick, three f_brick, one
        // each of upDown, ladder and posion, and five soward.
        n_brick_count = 2;
        f_brick_count = 3;
        updown_count = 1;
        ladder_count = 1;
        soward_count = 5;
        posion_count = 1;

        // Called only after every count for this floor is written and before any placement, so all
        // layout below acts on the objects as Next_Floor leaves them.
        Next_Floor();

        // transform.rotation is world-space while localPosition is relative to floor_1, so
        // rotating floor_1 would move these birds but not turn them. Every bird in this file
        // shares the 10.953 degree X tilt and differs only in Y heading.
        blue_Bird.transform.localPosition = new Vector3(6.6f, 8.71f, -10.43701f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 224.737f, 0f);

        red_Bird.transform.localPosition = new Vector3(-7.38f, 6.4f, -10.44f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 166.561f, 0f);

        n_brick[0].transform.localPosition = new Vector3(9.841005f, 1.467828f, -11.19f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -5.58f);
        // Only Z is stretched (1.649886), so the brick keeps its unit footprint in X and Y.
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(-6.01f, 0.75f, -10.67f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);
        n_brick[1].transform.localScale = new Vector3(6.316509f, 0.41164f, 1f);

        f_brick[0].transform.localPosition = new Vector3(6.54f, 7.09f, -10.85f);
        // Quaternion.Euler treats angles a full turn apart as the same, so -93.67 about Z is the
        // same orientation as 266.33.
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -93.67001f);
        f_brick[0].transform.localScale = new Vector3(2.457241f, 0.5393229f, 1.203068f);

        f_brick[1].transform.localPosition = new Vector3(-7.2f, 6f, -10.67f);
        // -180.835 equals 179.165 degrees, flipping this brick almost exactly upside down.
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, -180.835f);
        f_brick[1].transform.localScale = new Vector3(1f, 0.7875199f, 1f);

        f_brick[2].transform.localPosition = new Vector3(1.68f, 2.52f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 38.263f);
        f_brick[2].transform.localScale = new Vector3(3.340695f, 0.3832378f, 1f);

        upDown[0].transform.localPosition = new Vector3(7.608f, -0.6090028f, -10.65925f);
        upDown[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(0.9625f, 1f, 1f);

        // posion[0] and soward[0], [1], [2] and [4] all share n_brick[1]'s 34.152 degree Z tilt;
        // soward[3] alone is turned 90 degrees.
        posion[0].transform.localPosition = new Vector3(-0.94f, 4.52f, -10.27f);
        posion[0].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);

        // Ladders are only ever given a position in this file, so their rotation and scale stay as
        // they were after Next_Floor on every floor.
        ladder[0].transform.localPosition = new Vector3(5.27f, 3.67f, -10.06f);

        soward[0].transform.localPosition = new Vector3(-3.11f, 3.07f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);
        soward[1].transform.localPosition = new Vector3(0.13f, 1.78f, -10.27f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);
        soward[2].transform.localPosition = new Vector3(2.1f, 3.2f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);
        soward[3].transform.localPosition = new Vector3(9.06f, 1.46f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        soward[4].transform.localPosition = new Vector3(4.2f, 4.84f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0f, 0f, 34.152f);
    }

    /// <summary>
    /// Floor_23 parents all three birds under floor_1 and is the first floor here to set wood_count
    /// (2); cannon_count is left unassigned. Six ladders are placed, indices 0 to 5.
    /// </summary>
    void Floor_23()
    {
        // star is placed right after Set_Star and before any bird is re-parented.
        Set_Star();
        star.transform.localPosition = new Vector3(5.89f, 0.93f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);

        n_brick_count = 1;
        f_brick_count = 4;
        updown_count = 1;
        ladder_count = 6;
        soward_count = 1;
        posion_count = 1;
        wood_count = 2;

        Next_Floor();

        yellow_Bird.transform.localPosition = new Vector3(0.35f, -0.73f, -10.43701f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 256.357f, 0f);

        blue_Bird.transform.localPosition = new Vector3(5.87f, -0.67f, -10.43701f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.415f, 0f);

        red_Bird.transform.localPosition = new Vector3(3.18f, -0.66f, -10.44f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 229.955f, 0f);

        n_brick[0].transform.localPosition = new Vector3(3.01f, -1.04f, -10.67f);
        // This brick is tilted about X (-8.388), front to back, not in the Z plane like most
        // bricks here.
        n_brick[0].transform.rotation = Quaternion.Euler(-8.388f, 0f, 0f);
        n_brick[0].transform.localScale = new Vector3(1f, 0.64f, 1.649886f);

        f_brick[0].transform.localPosition = new Vector3(-2.208f, -1.139999f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[0].transform.localScale = new Vector3(1.490597f, 0.69f, 1.203068f);

        f_brick[1].transform.localPosition = new Vector3(-7.92f, -1.79f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(-4.178f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(2.897583f, 0.65f, 1f);

        f_brick[2].transform.localPosition = new Vector3(5.84f, -1.139999f, -10.67f);
        // -269.985 about Z equals 90.015 degrees. The quarter turn swaps the 0.37 by 1.44 local
        // scale, so relative to floor_1 the brick spans about 1.44 along X and 0.37 along Y, a
        // flat piece.
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, -269.985f);
        f_brick[2].transform.localScale = new Vector3(0.3726435f, 1.436788f, 1f);

        f_brick[3].transform.localPosition = new Vector3(0.51f, -1.139999f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[3].transform.localScale = new Vector3(0.8339f, 0.69f, 1f);

        upDown[0].transform.localPosition = new Vector3(7.840002f, 2.95f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        posion[0].transform.localPosition = new Vector3(-1.568f, -0.74f, -10.43f);

        ladder[0].transform.localPosition = new Vector3(-7.81f, 3.02f, -10.06f);
        // ladder[1] to ladder[5] share y 5.77 and step about 2.65 to 2.73 in X (-5.19, -2.46,
        // 0.19, 2.87, 5.55), forming one row; ladder[0] sits lower at y 3.02.
        ladder[1].transform.localPosition = new Vector3(-5.19f, 5.77f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(-2.46f, 5.77f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(0.19f, 5.77f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(2.87f, 5.77f, -10.06f);
        ladder[5].transform.localPosition = new Vector3(5.55f, 5.77f, -10.06f);

        soward[0].transform.localPosition = new Vector3(9.22f, 7.69f, -10.27f);
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, 90f);

        // Both wood pieces start high (y 18.69 and 13.33), while every other piece on this floor
        // stays below y 8.
        wood[0].transform.localPosition = new Vector3(1.55f, 18.69f, -10.81f);
        wood[1].transform.localPosition = new Vector3(-4.16f, 13.33f, -10.81f);
    }

    /// <summary>
    /// Floor_24 deactivates red under bird_Floder and adds one cannon. wood_count is not assigned,
    /// so it keeps its earlier value when Next_Floor runs. Ten n_brick entries, indices 0 to 9,
    /// match n_brick_count.
    /// </summary>
    void Floor_24()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-4.51f, 7.26f, -10.4f);
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(bird_Floder.transform);
        red_Bird.SetActive(false);

        n_brick_count = 10;
        f_brick_count = 4;
        updown_count = 2;
        ladder_count = 1;
        soward_count = 5;
        posion_count = 2;
        cannon_count = 1;

        Next_Floor();

        //cannon
        cannon[0].transform.localPosition = new Vector3(1.573f, -1.821f, 0.04199982f);


        yellow_Bird.transform.localPosition = new Vector3(-7.06f, 9.31f, -10.43701f);  
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 205.972f, 0f);

        blue_Bird.transform.localPosition = new Vector3(-7.35f, 6.78f, -10.43701f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 191.634f, 0f);


        n_brick[0].transform.localPosition = new Vector3(9.51f, -0.45f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.649886f);

        n_brick[1].transform.localPosition = new Vector3(4.36f, 4.84f, -11.122f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(1.906418f, 0.4027739f, 1.64989f);

        n_brick[2].transform.localPosition = new Vector3(1.22f, 5.92f, -11.122f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        // This scale matches n_brick[1] to five digits, so n_brick[1], [2] and [3] are same-sized
        // planks at heights 4.84, 5.92 and 8.77. Only [3] is tilted, by 7.422 degrees about Z.
        n_brick[2].transform.localScale = new Vector3(1.90642f,0.40277f,1.649886f);

        n_brick[3].transform.localPosition = new Vector3(2.98f, 8.77f, -11.122f);
        n_brick[3].transform.rotation = Quaternion.Euler(-0.268f, 0f, 7.422f);
        n_brick[3].transform.localScale = new Vector3(1.90642f, 0.4027703f, 1.649891f);

        n_brick[4].transform.localPosition = new Vector3(-5.16f, 7.72f, -11.122f);
        // -276.534 about Z equals 83.466 degrees, which turns this 1.31 by 0.40 plank nearly
        // upright.
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -276.534f);
        n_brick[4].transform.localScale = new Vector3(1.310588f, 0.4027703f, 1.649891f);

        n_brick[5].transform.localPosition = new Vector3(-6.74f, 6.4f, -11.122f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, -195.785f);
        // n_brick[5] to [8] share the 0.78 by 0.40 scale and differ only in Z angle. Wrapped,
        // their angles are 164.215, 322.353, 136.525 and 150.623.
        n_brick[5].transform.localScale = new Vector3(0.7820292f, 0.4027703f, 1.649891f);

        n_brick[6].transform.localPosition = new Vector3(-4.11f, 6.34f, -11.122f);
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, -37.647f);
        n_brick[6].transform.localScale = new Vector3(0.7820302f, 0.4027705f, 1.649886f);

        n_brick[7].transform.localPosition = new Vector3(-1.64f, 6.47f, -11.122f);
        n_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, -223.475f);
        n_brick[7].transform.localScale = new Vector3(0.7820301f, 0.4027702f, 1.649891f);

        n_brick[8].transform.localPosition = new Vector3(-6.45f, 8.8f, -11.122f);
        n_brick[8].transform.rotation = Quaternion.Euler(0f, 0f, -209.377f);
        n_brick[8].transform.localScale = new Vector3(0.7820302f, 0.4027705f, 1.649891f);

        n_brick[9].transform.localPosition = new Vector3(-0.35f, 7.23f, -11.122f);
        // -89.998 is a quarter turn to within 0.002 degrees, standing the 0.86 by 0.55 piece on
        // its side.
        n_brick[9].transform.rotation = Quaternion.Euler(0f, 0f, -89.998f);
        n_brick[9].transform.localScale = new Vector3(0.8552963f, 0.5493789f, 1.649891f);



        f_brick[0].transform.localPosition = new Vector3(-7.59f, -1.8f, -11.122f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(3.08125f, 0.6575918f, 1.64989f);

        // f_brick[1] and f_brick[2] share scale and height (y about 1.96) and are about 4.95 apart
        // in X (-0.09 and 4.86).
        f_brick[1].transform.localPosition = new Vector3(-0.09f, 1.959999f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(1f,0.65759f,1.64989f);

        f_brick[2].transform.localPosition = new Vector3(4.86f, 1.96f, -11.122f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[2].transform.localScale = new Vector3(1f, 0.65759f, 1.64989f);

        f_brick[3].transform.localPosition = new Vector3(7.6f, 8.22f, -11.122f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[3].transform.localScale = new Vector3(0.7f, 0.4520931f, 1.64989f);


        upDown[0].transform.localPosition = new Vector3(-3.17f, -1.62f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);
        upDown[1].transform.localPosition = new Vector3(2.22f, -1.62f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        posion[0].transform.localPosition = new Vector3(4.13f, 5.17f, -10.27f);
        // Only posion[1] is given a rotation (-39.842); posion[0] keeps whatever rotation it
        // already had.
        posion[1].transform.localPosition = new Vector3(-3.51f, 6.12f, -10.27f);
        posion[1].transform.rotation = Quaternion.Euler(0f, 0f, -39.842f);

        ladder[0].transform.localPosition = new Vector3(7.12f, 3.61f, -10.06f);
        
        soward[0].transform.localPosition = new Vector3(5.46f, 5.17f, -10.27f);
        // soward[0] and soward[1] get no rotation on this floor, so each keeps the rotation it
        // held after Next_Floor.
        soward[1].transform.localPosition = new Vector3(0.19f, 2.34f, -10.27f);
        soward[2].transform.localPosition = new Vector3(1.63f, 8.53f, -10.27f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, 102.826f);
        // soward[3] and soward[4] sit about 0.14 apart (X 3.56 and 3.697, Y 9.09 and 9.06).
        // soward[4] is the only piece here turned about Y (15.132).
        soward[3].transform.localPosition = new Vector3(3.56f, 9.09f, -10.36f);
        soward[3].transform.rotation = Quaternion.Euler(0f, 0f, 6.558f);
        soward[4].transform.localPosition = new Vector3(3.69739f, 9.060001f, -10.27f);
        soward[4].transform.rotation = Quaternion.Euler(0f, 15.132f, -28.066f);
        
    }

    /// <summary>
    /// Floor_25 is the largest layout here: 8 n_brick, 7 f_brick, 7 ladders, 9 posion, 2 cannons
    /// and 1 wood, with all three birds parented under floor_1. It is the only floor in this file
    /// that writes limit on up entries, each just before the matching upDown is placed.
    /// </summary>
    void Floor_25()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(8.25f, 9.4f, -10.4f);
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);

        // The counts are written in a different order from the other floors (posion before
        // soward). The order is harmless because Next_Floor is called only after all of them are
        // written.
        n_brick_count = 8;
        f_brick_count = 7;
        updown_count = 2;
        ladder_count = 7;
        posion_count = 9;
        soward_count = 2;
        cannon_count = 2;
        wood_count = 1;

        Next_Floor();

        cannon[0].transform.localPosition = new Vector3(0.91f, -0.88f, 0.04199982f);
        // The two cannons share x 0.91 and are 5.5 apart in Y (-0.88 and 4.62).
        cannon[1].transform.localPosition = new Vector3(0.91f, 4.62f, 0.04199982f);

        // red_Bird starts far above the others (y 16.376) and at a slightly different local Z
        // (-10.566).
        red_Bird.transform.localPosition = new Vector3(1.353f, 16.376f, -10.56628f);
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 267.135f, 0f);

        yellow_Bird.transform.localPosition = new Vector3(-7.080004f, 7.299999f, -10.43701f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 90f, 0f);

        blue_Bird.transform.localPosition = new Vector3(3.539361f, 3.699999f, -10.30581f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 214.76f, 0f);

        n_brick[0].transform.localPosition = new Vector3(8.96f, 6f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -2.15f);
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.64989f);

        // n_brick[7] is assigned out of index order. It copies n_brick[0]'s X, tilt and scale and
        // sits 5.501 lower (y 0.499 against 6), making a column at x 8.96.
        n_brick[7].transform.localPosition = new Vector3(8.96f, 0.4989485f, -11.122f);
        n_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, -2.15f);
        n_brick[7].transform.localScale = new Vector3(1f, 1f, 1.64989f);

        n_brick[1].transform.localPosition = new Vector3(-1.2336f, 3.4929f, -10.672f);
        // Combines a front-to-back X tilt (-6.865) with a slight Z tilt (-1.004).
        n_brick[1].transform.rotation = Quaternion.Euler(-6.865f, 0f, -1.004f);
        n_brick[1].transform.localScale = new Vector3(1.97863f,0.3626053f, 1f);

        n_brick[2].transform.localPosition = new Vector3(-3.7673f, 3.19f, -10.686f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(0.373905f, 0.4123144f, 1.0683f);

        n_brick[3].transform.localPosition = new Vector3(0.74841f,-1.28f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[3].transform.localScale = new Vector3(1.245725f, 0.62f, 1f);

        n_brick[4].transform.localPosition = new Vector3(-2.77f, 11.13f,-10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 15.216f);
        // n_brick[4], [5] and [6] are the long planks of the upper section: X scales 4.29, 5.38
        // and 4.19 at heights 11.13, 18.41 and 14.47, all with Z scale 1.12.
        n_brick[4].transform.localScale = new Vector3(4.285329f, 0.3906983f, 1.12f);

        n_brick[5].transform.localPosition = new Vector3(-3.14f, 18.41f, -10.70074f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 8.903001f);
        n_brick[5].transform.localScale = new Vector3(5.382051f, 0.4046517f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-4.11f, 14.46883f, -10.70002f);
        // -183.119 about Z equals 176.881, a half turn plus a 3.119 degree tilt; posion[2] uses
        // -3.119 to match this slope.
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, -183.119f);
        n_brick[6].transform.localScale = new Vector3(4.185678f, 0.3907011f, 1.12f);

        f_brick[0].transform.localPosition = new Vector3(-6.68f, -1.57f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -168.809f);
        f_brick[0].transform.localScale = new Vector3(2.625174f, 0.9625f, 1f);

        f_brick[1].transform.localPosition = new Vector3(3.444688f, 3.202496f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, -179.997f);
        f_brick[1].transform.localScale = new Vector3(1f, 1f, 1f);

        f_brick[2].transform.localPosition = new Vector3(-4.000512f, 6.00985f, -10.669f);
        f_brick[2].transform.rotation = Quaternion.Euler(-3.386f, 0f, -205.737f);
        f_brick[2].transform.localScale = new Vector3(1f, 0.4365273f, 1f);

        f_brick[3].transform.localPosition = new Vector3(-2.02f, -1.3492f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[3].transform.localScale = new Vector3(0.7666f, 0.6125f, 1f);

        f_brick[4].transform.localPosition = new Vector3(3.52f, -1.2823f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        f_brick[4].transform.localScale = new Vector3(0.3928902f, 1.2875f, 1f);

        f_brick[5].transform.localPosition = new Vector3(0.72f, 13.5f, -10.7f);
        f_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 30.515f);
        f_brick[5].transform.localScale = new Vector3(0.6170475f, 0.3907003f, 1.12f);

        f_brick[6].transform.localPosition = new Vector3(1.380337f, 16.00441f, -10.7f);
        f_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, -79.30601f);
        f_brick[6].transform.localScale = new Vector3(0.6170503f, 0.3907001f, 1.12f);


        up[0].limit = 18f;
        // This is the only upDown in this file with non-unit scale on all three axes and an X tilt
        // (-7.105).
        upDown[0].transform.localPosition = new Vector3(-8.84f, 15.62f, -10.7f);       
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(0.8510605f,0.97062f,1.141901f);

        // The integer literal 10 converts implicitly, just as 18f is stored above, so up[1] gets
        // limit 10 and up[0] gets 18.
        up[1].limit = 10;
        upDown[1].transform.localPosition = new Vector3(-7.14f, 6.84f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[1].transform.localScale = new Vector3(1f, 1f, 1f);

        posion[0].transform.localPosition = new Vector3(1.02f, -0.9f, -10.43f);

        posion[1].transform.localPosition = new Vector3(-4.62f, 11.04f,-10.43f);
        // posion[1] and posion[3] copy n_brick[4]'s 15.216 tilt and posion[4] copies n_brick[5]'s
        // 8.903001; each sits a little above the matching plank.
        posion[1].transform.rotation = Quaternion.Euler(0f, 0f, 15.216f);

        posion[2].transform.localPosition = new Vector3(-4.76f, 14.75f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0f, 0f, -3.119f);

        posion[3].transform.localPosition = new Vector3(0.02f, 12.3f,-10.43f);
        posion[3].transform.rotation = Quaternion.Euler(0f, 0f, 15.216f);

        posion[4].transform.localPosition = new Vector3(-2.74f, 18.85f, -10.43f);
        posion[4].transform.rotation = Quaternion.Euler(0f, 0f, 8.903001f);

        // posion[5] to [8] form a row at y 3.73, stepping about 0.75 to 0.81 in X (0.43, -0.32,
        // -1.13, -1.88).
        posion[5].transform.localPosition = new Vector3(0.43f, 3.73f,-10.43f);

        posion[6].transform.localPosition = new Vector3(-0.32f, 3.73f, -10.43f);

        posion[7].transform.localPosition = new Vector3(-1.13f, 3.73f, -10.43f);

        posion[8].transform.localPosition = new Vector3(-1.88f, 3.73f, -10.43f);

        // soward[0] sits about 0.22 from posion[2] in X and soward[1] about 0.23 from posion[4];
        // both are turned -22.735 degrees.
        soward[0].transform.localPosition = new Vector3(-4.539996f, 14.71f, -10.43f);
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, -22.735f);
        soward[1].transform.localPosition = new Vector3(-2.51f, 18.79f, -10.43f);
        soward[1].transform.rotation = Quaternion.Euler(0f, 0f, -22.735f);

        // Seven ladder entries, indices 0 to 6, match ladder_count. [0] and [2] share y 7.41, and
        // [1] and [3] sit near y 1.52.
        ladder[0].transform.localPosition = new Vector3(-1.68f, 7.41f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(-3.74f, 1.52f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(0.19f, 7.41f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(5.65f, 1.53f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(6.08f, 14.86f, -10.06f);
        ladder[5].transform.localPosition = new Vector3(3.83f, 13.15f, -10.06f);
        ladder[6].transform.localPosition = new Vector3(8.23f, 16.36f, -10.06f);

        // wood[0] starts at y 24.1, above every other piece placed here; the next highest is
        // posion[4] at 18.85.
        wood[0].transform.localPosition = new Vector3(4.26f, 24.1f, -10.81f);
    }
}

/*
 * Lays out floors 12 to 14 of a level by moving pooled scene objects: the quest NPC, the star,
 * three birds, and indexed arrays of bricks, up-down blocks, potions, swords and ladders. Each
 * Floor_ method runs in the same order: it settles NPC and bird parents, calls Set_Star and places
 * the star, assigns the per-kind counts, calls Next_Floor, and only then writes each piece's local
 * position, world rotation and scale. The arrays and counts are fields of the partial ObjectPool
 * class. Every index a method writes stays below the count it assigned just before, so adding a
 * piece needs both a count change and a new placement block.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public partial class ObjectPool : MonoBehaviour
{
    void Floor_12()
    {
        // The quest NPC is only considered when LevelMove.challenge_check is false; in that case
        // this method leaves the NPC untouched.
        if (!LevelMove.challenge_check)
        {
            // int.Parse throws on a non-numeric or null quest_State. A state of 0 or 1 shows the
            // NPC, while 2 or more leaves it as it already is.
            if (int.Parse(item.quest_State) < 2)
            {
                item.quest_npc_object.SetActive(true);
                // Parenting first and then zeroing localPosition puts the NPC exactly at floor_1's
                // origin, wherever it stood in the world before.
                item.quest_npc_object.gameObject.transform.SetParent(floor_1.transform);
                item.quest_npc_object.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
        }
        // The star's localPosition is written after Set_Star returns, so these coordinates are the
        // last this method gives it.
        Set_Star();
        star.transform.localPosition = new Vector3(-9.36f, 8.39f, -10.4f);
        // The birds are reparented before their local positions are written below, so the bird
        // coordinates in this method are in floor_1's space.
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // These counts match the indices written below: n_brick 0 to 4, f_brick 0 to 7, upDown 0
        // to 3, ladder 0 to 1, soward 0 to 2 and posion 0 to 8.
        n_brick_count = 5;
        f_brick_count = 8;
        updown_count = 4;
        ladder_count = 2;
        soward_count = 3;
        posion_count = 9;
        // Next_Floor runs after every count is assigned and before any piece is placed.
        Next_Floor();
        
        // transform.rotation is a world rotation, unlike the localPosition that follows, so the
        // bird's facing does not take floor_1's own rotation into account.
        red_Bird.transform.rotation = Quaternion.Euler(4.809f, 134.505f, 3.158f);
        // The local y of 0.58 lies within the range of the other pieces on this level, whose y
        // values stay between about -1.8 and 8.4.
        red_Bird.transform.localPosition = new Vector3(3.05f, 0.58f, -10.59f);

        yellow_Bird.transform.localPosition = new Vector3(4.26f, 7.62f, -10.27f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 233.124f, 0);

        blue_Bird.transform.localPosition = new Vector3(-8.79f, 6.45f, -10.74f);
        blue_Bird.transform.rotation = Quaternion.Euler(2.891f, 237.83f, 1.646f);

        n_brick[0].transform.localPosition = new Vector3(-1.440552f, 7.381523f, -10.72004f);
        n_brick[0].transform.rotation = Quaternion.Euler(2.086f, 0, 192.561f);
        n_brick[0].transform.localScale = new Vector3(1.015375f, 0.3701802f, 1f);

        n_brick[1].transform.localPosition = new Vector3(0.0056123f, 3.9373f, -10.69f);
        n_brick[1].transform.rotation = Quaternion.Euler(0.08000001f, 0, -3.526f);
        n_brick[1].transform.localScale = new Vector3(3.11257f, 0.4474359f, 1f);

        n_brick[2].transform.localPosition = new Vector3(1.55f, 7.22f, -10.65f);
        n_brick[2].transform.rotation = Quaternion.Euler(0.466f, 0, 0);
        n_brick[2].transform.localScale = new Vector3(1.051981f, 0.54237f, 1f);
        


        n_brick[3].transform.localPosition = new Vector3(7.4f, 7.21f, -10.65f);
        n_brick[3].transform.rotation = Quaternion.Euler(0.466f, 0, 1.16f);
        n_brick[3].transform.localScale = new Vector3(0.8392738f, 0.3803279f, 1f);

        // n_brick[4] has a z scale of 1.737 and sits at z -11.16, deeper than the -10.65 to -10.72
        // of the other n_bricks.
        n_brick[4].transform.localPosition = new Vector3(-7.5f, 6.299999f, -11.16f);
        n_brick[4].transform.rotation = Quaternion.Euler(-1.28f, 0, 358.725f);
        n_brick[4].transform.localScale = new Vector3(2.270188f, 0.3701806f, 1.737002f);

        
        //--------------------------------첫번째 층
        f_brick[0].transform.localPosition = new Vector3(-7.87f, -1.793f, -10.67f);
        // f_brick[0] to [4] form the bottom row at y -1.793 (f_brick[4] at -1.81), spanning x
        // -7.87 to 7.33. The three middle bricks share the 1.206235 width.
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(2.809355f, 0.875f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-3.4f, -1.793f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[1].transform.localScale = new Vector3(1.206235f, 0.875f, 1f);

        f_brick[2].transform.localPosition = new Vector3(-0.27f, -1.793f, -10.67f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[2].transform.localScale = new Vector3(1.206235f, 0.875f, 1f);

        f_brick[3].transform.localPosition = new Vector3(2.9855f, -1.793f, -10.67f);
        f_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[3].transform.localScale = new Vector3(1.206235f, 0.875f, 1f);

        f_brick[4].transform.localPosition = new Vector3(7.330262f, -1.81f, -10.6701f);
        // A z angle of -179.998 flips f_brick[4] almost upside down. Its y scale of 0.689 is also
        // thinner than the 0.875 of the other bottom bricks.
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -179.998f);
        f_brick[4].transform.localScale = new Vector3(1.206235f, 0.6890625f, 1f);

        //두번째 층
        f_brick[5].transform.localPosition = new Vector3(5.408035f, 3.715986f, -10.83003f);
        f_brick[5].transform.rotation = Quaternion.Euler(2.11f, 0, 173.497f);
        f_brick[5].transform.localScale = new Vector3(1.015381f, 0.4375407f, 1f);

        f_brick[6].transform.localPosition = new Vector3(4.75f, 7.37f, -10.65f);
        f_brick[6].transform.rotation = Quaternion.Euler(0.466f, 0, 0);
        f_brick[6].transform.localScale = new Vector3(1.051981f, 0.54237f, 1f);

        f_brick[7].transform.localPosition = new Vector3(5.1844f, -1.7551f, -10.831f);
        // A z angle of 86.997 stands f_brick[7] nearly upright, at x 5.18 and y -1.76, between the
        // bottom-row bricks at x 2.99 and 7.33.
        f_brick[7].transform.rotation = Quaternion.Euler(-0.984f, 0, 86.997f);
        f_brick[7].transform.localScale = new Vector3(0.7865449f, 0.3989933f, 1f);



        //--------------------------업다운
        up[0].downCheck = true;
        // Each upDown block here sits at y 0.08 just above a bottom brick. For example, upDown[0]
        // at x 2.94 is over f_brick[3] at 2.9855, upDown[1] at -0.23 is over f_brick[2] at -0.27,
        // and upDown[2] at -3.23 is over f_brick[1] at -3.4.
        upDown[0].transform.localPosition = new Vector3(2.94f, 0.08f, -10.65f);
        upDown[0].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.9678608f, 1.08682f, 1f);

        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3(-0.23f, 0.07999992f, -10.65f);
        upDown[1].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.9678608f, 1.08682f, 1f);

        up[2].downCheck = true;
        upDown[2].transform.localPosition = new Vector3(-3.230068f, 0.07999992f, -10.65f);
        upDown[2].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[2].transform.localScale = new Vector3(0.9678608f, 1.08682f, 1f);

        // No downCheck is assigned for up[3] here, so it keeps whatever value it already had.
        upDown[3].transform.localPosition = new Vector3(-3.78f, 4.13f, -10.65f);
        upDown[3].transform.rotation = Quaternion.Euler(-3.773f, 0, 0);
        upDown[3].transform.localScale = new Vector3(0.9678608f, 1.08682f, 1f);


        //--------포션
        posion[0].transform.localPosition = new Vector3(-3.43f, -1.32f, -10.43f);
        // The potions come in pairs about 0.7 apart over the bottom bricks: -3.43/-2.71,
        // -0.37/0.33 and 2.88/3.6 at y -1.32, then 6.72/7.44 at y -1.46 over f_brick[4].
        posion[1].transform.localPosition = new Vector3(-2.71f, -1.32f, -10.43f);
        posion[2].transform.localPosition = new Vector3(-0.37f, -1.32f, -10.43f);
        posion[3].transform.localPosition = new Vector3(0.33f, -1.32f, -10.43f);
        posion[4].transform.localPosition = new Vector3(2.88f, -1.32f, -10.43f);
        posion[5].transform.localPosition = new Vector3(3.6f, -1.32f, -10.43f);
        posion[6].transform.localPosition = new Vector3(6.72f, -1.46f, -10.43f);
        posion[7].transform.localPosition = new Vector3(7.44f, -1.46f, -10.43f);
        // posion[8] at (4.95, 7.66) sits just above f_brick[6] at (4.75, 7.37).
        posion[8].transform.localPosition = new Vector3(4.95f, 7.66f, -10.43f);

        // Swords and ladders only get a localPosition here. Their rotation and scale keep whatever
        // values they had before this method ran.
        soward[0].transform.localPosition = new Vector3(0.06f, 4.25f, -10.27f);
        soward[1].transform.localPosition = new Vector3(1.78f, 7.55f, -10.27f);
        soward[2].transform.localPosition = new Vector3(2.12f, 4.1f, -10.27f);
        ladder[0].transform.localPosition = new Vector3(-5.53f, 2.39f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(7.06f, 2.39f, -10.06f);



    }
    /// <summary>
    /// Unlike Floor_12, this method hides the quest NPC without any condition and moves it under
    /// brick_Folder, out of floor_1.
    /// </summary>
    void Floor_13()
    {
        item.quest_npc_object.SetActive(false);
        item.quest_npc_object.gameObject.transform.SetParent(brick_Folder.transform);
        Set_Star();
        star.transform.localPosition = new Vector3(-8.16f, 8.34f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        blue_Bird.transform.SetParent(floor_1.transform);
        // These counts match the indices written below: n_brick 0 to 8, f_brick 0 to 4, upDown 0
        // to 1, ladder 0, soward 0 to 2 and posion 0 to 2.
        n_brick_count = 9;
        f_brick_count = 5;
        updown_count = 2;
        ladder_count = 1;
        soward_count = 3;
        posion_count = 3;
        Next_Floor();
        red_Bird.transform.localPosition = new Vector3(0.39f, 4.09f, -10.33f);
        red_Bird.transform.rotation = Quaternion.Euler(9.575001f, 233.31f, 1.047f);

        yellow_Bird.transform.localPosition = new Vector3(-1.62f, 4.77f, -10.50419f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 100.118f, 0);

        blue_Bird.transform.localPosition = new Vector3(-8.14f, 6.71f, -10.74f);
        blue_Bird.transform.rotation = Quaternion.Euler(9.575001f, 190.688f, 1.047f);

        // n_brick[0] and [2] to [7] are turned only about z, with angles from -34.053 to -326.293.
        n_brick[0].transform.localPosition = new Vector3(-4.24f, 2.31f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -34.053f);
        n_brick[0].transform.localScale = new Vector3(1.872478f, 0.5751227f, 1f);

        // Like n_brick[4] on floor 12, n_brick[1] sits deeper at z -11.122 with a z scale of 1.65.
        n_brick[1].transform.localPosition = new Vector3(4.0518f, -0.7500007f, -11.122f);
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[1].transform.localScale = new Vector3(2.493218f, 0.669382f, 1.64989f);

        n_brick[2].transform.localPosition = new Vector3(-5.79f, 4.9f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -74.12601f);
        n_brick[2].transform.localScale = new Vector3(1.926111f, 0.5751199f, 1f);

        n_brick[3].transform.localPosition = new Vector3(-4.839f, 7.7477f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -127.11f);
        n_brick[3].transform.localScale = new Vector3(2.090023f, 0.57512f, 1f);

        n_brick[4].transform.localPosition = new Vector3(-2.37f, 7.8f, -10.67f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, -211.095f);
        n_brick[4].transform.localScale = new Vector3(1.92611f, 0.57512f, 1f);

        n_brick[5].transform.localPosition = new Vector3(0.41f, 8.13f, -10.67f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, -152.639f);
        n_brick[5].transform.localScale = new Vector3(1.92611f, 0.57512f, 1f);

        n_brick[6].transform.localPosition = new Vector3(3.51f, 6.72f, -10.67f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, -223.998f);
        n_brick[6].transform.localScale = new Vector3(2.799588f, 0.5751206f, 1f);

        n_brick[7].transform.localPosition = new Vector3(1.17f, 2.4f, -10.67f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, -326.293f);
        n_brick[7].transform.localScale = new Vector3(1.926111f, 0.5751204f, 1f);

        // n_brick[8] and f_brick[2] share the same 3.758 x tilt.
        n_brick[8].transform.localPosition = new Vector3(-5.23f, 4.01f, -10.67f);
        n_brick[8].transform.rotation = Quaternion.Euler(3.758f, 0, 0);
        n_brick[8].transform.localScale = new Vector3(0.5839877f, 0.3152365f, 1f);


        //------------첫번째 층
        f_brick[0].transform.localPosition = new Vector3(-3.4212f, -1.74f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(1.763493f, 0.825f, 1f);

        //두번째 층
        f_brick[1].transform.localPosition = new Vector3(1.09f, 3.76f, -10.67f);
        // A z angle of -180 turns f_brick[1] fully upside down, with the same shape as when
        // upright.
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -180f);
        f_brick[1].transform.localScale = new Vector3(0.875f, 0.61233f, 1f);

        f_brick[2].transform.localPosition = new Vector3(-2.41f, 4.54f, -10.78f);
        f_brick[2].transform.rotation = Quaternion.Euler(3.758f, 0, 0);
        f_brick[2].transform.localScale = new Vector3(0.9394531f, 0.4277714f, 1f);


        // Scaled 0.37 wide by 3.23 tall, f_brick[3] becomes a tall thin slab. The -202.993 z angle
        // is a half turn plus about 23 degrees, which leans that slab.
        f_brick[3].transform.localPosition = new Vector3(6.546667f, 5.155394f, -10.66946f);
        f_brick[3].transform.rotation = Quaternion.Euler(-0.156f, 0, -202.993f);
        f_brick[3].transform.localScale = new Vector3(0.3730614f, 3.232531f, 1f);

        f_brick[4].transform.localPosition = new Vector3(-7.0555f, -1.7738f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -179.992f);
        f_brick[4].transform.localScale = new Vector3(2.383221f, 0.5981332f, 1f);

        //--------------------------업다운
        up[0].downCheck = true;
        // Only up[0] gets downCheck here. up[1], paired with upDown[1] below, keeps whatever value
        // it already had.
        upDown[0].transform.localPosition = new Vector3(-8.41f, 6.25f, -10.656f);
        upDown[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[0].transform.localScale = new Vector3(0.94f, 1.04575f, 1f);

        upDown[1].transform.localPosition = new Vector3(7.91f, -0.27f, -10.67f);
        upDown[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        upDown[1].transform.localScale = new Vector3(1f, 1.1125f, 1f);


        //--------포션
        posion[0].transform.localPosition = new Vector3(6.987397f, 5.5f, -10.27f);
        // posion[0] and [1] sit beside the slanted f_brick[3], at x 6.99 and 6.52. They are the
        // only potions this method rotates, so posion[2] keeps its earlier rotation.
        posion[0].transform.rotation = Quaternion.Euler(0, 0, -121.984f);
        posion[1].transform.localPosition = new Vector3(6.519032f, 4.26f, -10.27f);
        posion[1].transform.rotation = Quaternion.Euler(0, 0, -121.984f);
        posion[2].transform.localPosition = new Vector3(4.59f, -0.36f, -10.27f);

        soward[0].transform.localPosition = new Vector3(1.35f, 4.1f, -10.27f);
        // soward[1] is turned 89.986 degrees about z and set at z -10.4, in front of the other
        // swords' -10.27.
        soward[1].transform.localPosition = new Vector3(0.15f, 3.79f, -10.4f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, 89.98601f);
        soward[2].transform.localPosition = new Vector3(6.45f, -0.37f, -10.27f);
        // With ladder_count 1, only ladder[0] is placed.
        ladder[0].transform.localPosition = new Vector3(-0.72f, 0.75f, -10.15f);

    }
    /// <summary>
    /// This method does not touch the quest NPC. It takes the yellow bird out of floor_1 into
    /// bird_Floder and deactivates it, and never gives that bird a position.
    /// </summary>
    void Floor_14()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(5.69f, 6.73f, -10.4f);
        red_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.SetActive(false);
        blue_Bird.transform.SetParent(floor_1.transform);
        // These counts match the indices written below: n_brick 0, f_brick 0 to 13, upDown 0 to 1,
        // ladder 0, soward 0 to 3 and posion 0 to 1.
        n_brick_count = 1;
        f_brick_count = 14;
        updown_count = 2;
        ladder_count = 1;
        soward_count = 4;
        posion_count = 2;
        Next_Floor();
        red_Bird.transform.localPosition = new Vector3(-3.34f, 4.68f, -10.71f);
        red_Bird.transform.rotation = Quaternion.Euler(4.35f, 142.888f, 3.887f);


        blue_Bird.transform.localPosition = new Vector3(2.97f, 1.99f, -10.5f);
        blue_Bird.transform.rotation = Quaternion.Euler(5.4f, 220.161f, 0.06f);

        n_brick[0].transform.localPosition = new Vector3(-4.2042f, 7.8234f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 22.291f);
        n_brick[0].transform.localScale = new Vector3(0.7147117f, 0.5343149f, 1f);


        f_brick[0].transform.localPosition = new Vector3(-0.3f, 7.09f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(-0.8700001f, 0, 174.894f);
        f_brick[0].transform.localScale = new Vector3(1.342556f, 0.48749f, 1f);

        f_brick[1].transform.localPosition = new Vector3(-0.51003f, 3.7639f, -10.7f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -90.113f);
        f_brick[1].transform.localScale = new Vector3(0.2675315f, 1.328282f, 1.12f);

        f_brick[2].transform.localPosition = new Vector3(-8.07f, -1.6922f, -10.7f);
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, 11.418f);
        f_brick[2].transform.localScale = new Vector3(2.396481f, 0.5581406f, 1.12f);

        // f_brick[3] and [5], [6] and [7], [8] and [9], and [10] and [11] form pairs less than 0.7
        // apart in x. One brick of each pair is at about -27 degrees and the other at -141.296, so
        // the pair meets at an angle of roughly 114 degrees.
        f_brick[3].transform.localPosition = new Vector3(-4.34261f, -0.2635326f, -10.61092f);
        f_brick[3].transform.rotation = Quaternion.Euler(3.747f, 0, -26.938f);
        f_brick[3].transform.localScale = new Vector3(1.612764f, 0.3606676f, 0.9618304f);

        f_brick[4].transform.localPosition = new Vector3(7.246419f, 6.734617f, -10.66005f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, 29.795f);
        f_brick[4].transform.localScale = new Vector3(1.075159f, 0.3630252f, 1f);

        f_brick[5].transform.localPosition = new Vector3(-3.732076f, -0.2872181f, -10.65987f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, -141.296f);
        f_brick[5].transform.localScale = new Vector3(1.612761f, 0.36067f, 1f);

        f_brick[6].transform.localPosition = new Vector3(-0.4023384f, -0.5836678f, -10.61226f);
        f_brick[6].transform.rotation = Quaternion.Euler(3.647f, 0, -26.95f);
        f_brick[6].transform.localScale = new Vector3(2.396481f, 0.5581406f, 1.12f);

        f_brick[7].transform.localPosition = new Vector3(0.2079248f, -0.6072178f, -10.65987f);
        f_brick[7].transform.rotation = Quaternion.Euler(0, 0, -141.296f);
        f_brick[7].transform.localScale = new Vector3(1.612761f, 0.3606702f, 0.9618304f);

        f_brick[8].transform.localPosition = new Vector3(3.753834f, 1.473169f, -10.63918f);
        f_brick[8].transform.rotation = Quaternion.Euler(1.612f, 0, -27.133f);
        f_brick[8].transform.localScale = new Vector3(1.612761f, 0.36067f, 0.9618308f);

        f_brick[9].transform.localPosition = new Vector3(3.64f, 1.56f, -10.66f);
        f_brick[9].transform.rotation = Quaternion.Euler(0, 0, -141.296f);
        f_brick[9].transform.localScale = new Vector3(1.612761f, 0.3606703f, 1f);

        f_brick[10].transform.localPosition = new Vector3(-4.240264f, 4.383549f, -10.6124f);
        f_brick[10].transform.rotation = Quaternion.Euler(3.647f, 0, -26.95f);
        f_brick[10].transform.localScale = new Vector3(1.61276f, 0.3606699f, 1f);

        f_brick[11].transform.localPosition = new Vector3(-3.7222f, 4.2861f, -10.66f);
        f_brick[11].transform.rotation = Quaternion.Euler(0, 0, -141.296f);
        f_brick[11].transform.localScale = new Vector3(1.042972f, 0.3606703f, 1f);

        f_brick[12].transform.localPosition = new Vector3(3.3f, 6.92f, -10.66f);
        f_brick[12].transform.rotation = Quaternion.Euler(0, 0, -19.208f);
        f_brick[12].transform.localScale = new Vector3(1.227673f, 0.36303f, 1f);

        f_brick[13].transform.localPosition = new Vector3(1.83f, 6.69f, -10.67f);
        f_brick[13].transform.rotation = Quaternion.Euler(0, 0, 180f);
        f_brick[13].transform.localScale = new Vector3(0.3934529f, 0.3656178f, 1f);

        //------------업다운
        upDown[0].transform.localPosition = new Vector3(-8.0052f, 2.37f, -10.64f);
        upDown[0].transform.rotation = Quaternion.Euler(-0.696f, 0, 0);
        upDown[0].transform.localScale = new Vector3(1.053121f, 1.070249f, 1f);

        up[1].downCheck = true;
        upDown[1].transform.localPosition = new Vector3(5.53f, 5.41f, -10.6f);
        upDown[1].transform.rotation = Quaternion.Euler(-0.696f, 0, 0);
        upDown[1].transform.localScale = new Vector3(0.8190986f, 1.07025f, 1f);


        //---포션
        posion[0].transform.localPosition = new Vector3(-0.02f, -0.56f, -10.43f);
        // posion[0] at (-0.02, -0.56) lies by the f_brick[6] and [7] pair. posion[1] at (-0.29,
        // 7.31) sits over f_brick[0] at (-0.3, 7.09).
        posion[1].transform.localPosition = new Vector3(-0.29f, 7.31f, -10.43f);

        // soward[0] sits by the f_brick[3] and [5] pair near (-4, -0.3). soward[1] sits by the [8]
        // and [9] pair near (3.7, 1.5).
        soward[0].transform.localPosition = new Vector3(-3.98f, -0.24f, -10.27f);
        soward[1].transform.localPosition = new Vector3(3.6f, 1.83f, -10.27f);
        soward[2].transform.localPosition = new Vector3(3.57f, 7.04f, -10.27f);
        // soward[2] at -21.204 degrees lies on f_brick[12], which is at -19.208 near (3.3, 6.92).
        // soward[3] is tilted the other way, by 27.128 degrees.
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -21.204f);
        soward[3].transform.localPosition = new Vector3(-0.54f, 7.288461f, -10.27f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, 27.128f);
        // The single ladder stands at (1.68, 6.55), just beside the small flipped f_brick[13] at
        // (1.83, 6.69).
        ladder[0].transform.localPosition = new Vector3(1.68f, 6.55f, -10.06f);


    }

}

/*
 * Lays out floors 26 through 29 by hard-coding where pooled pieces sit. Each Floor_N method sets
 * how many pieces of each kind the floor uses through the *_count fields, then calls Next_Floor,
 * and only after that writes positions, rotations and scales into the pooled arrays (n_brick,
 * f_brick, upDown, ladder, posion, soward, cannon, wood). Each method only touches indices below
 * the counts it has just set. Changing a count therefore means adding or removing the matching
 * placement lines. Floors 26 to 28 also call Set_Star and move the star, while Floor_29 does
 * neither.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ObjectPool : MonoBehaviour
{
    #region 26층

    /// <summary>
    /// Floor 26 uses seven n_brick pieces, one upDown, one ladder, two posion, two wood and the
    /// three birds.
    /// </summary>
    void Floor_26()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(8.44f, 7.94f, -10.4f);
        // The birds are reparented to floor_1 before Next_Floor runs. Their localPosition values
        // set further down are therefore offsets from floor_1, not from whatever parent they had
        // before.
        blue_Bird.transform.SetParent(floor_1.transform);
        yellow_Bird.transform.SetParent(floor_1.transform);
        red_Bird.transform.SetParent(floor_1.transform);
        // These counts must be assigned before Next_Floor is called. Each one matches the highest
        // index used below plus one: n_brick[0..6] gives 7, and posion[0..1] and wood[0..1] each
        // give 2.
        n_brick_count = 7;
        updown_count = 1;
        ladder_count = 1;
        posion_count = 2;
        wood_count = 2;

        Next_Floor();

        // The wood pieces start at y 22 and 26, far above everything else on this floor, which
        // sits below about y 9.
        wood[0].transform.localPosition = new Vector3(1.24f, 22f, -10.81f);
        wood[1].transform.localPosition = new Vector3(6.14f, 26f, -10.81f);
        red_Bird.transform.localPosition = new Vector3(4.85f, 5.31f, -10.44f);
        // Rotation is assigned in world space while position is local. The floor_1 parent
        // therefore moves the birds but does not turn them. The three bird yaws differ (229.955,
        // 232.545, 215.782) while the pitch stays the same.
        red_Bird.transform.rotation = Quaternion.Euler(10.953f, 229.955f, 0);
        yellow_Bird.transform.localPosition = new Vector3(-3.16f , 5.42f, -10.44f);
        yellow_Bird.transform.rotation = Quaternion.Euler(10.953f, 232.545f, 0);
        blue_Bird.transform.localPosition = new Vector3(9.7f, 8.16f, -10.44f);
        blue_Bird.transform.rotation = Quaternion.Euler(10.953f, 215.782f, 0);


        n_brick[0].transform.localPosition = new Vector3(-0.3699996f, 5.37f, -10.7f);
        // A z angle of -90 stands this brick on end, so its 3.66 x-scale becomes its height.
        // n_brick[2] below uses the same angle.
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[0].transform.localScale = new Vector3(3.661474f, 0.3906984f, 1.12f);
        n_brick[1].transform.localPosition = new Vector3(-6.17f, -1.95f, -10.7f);
        n_brick[1].transform.rotation = Quaternion.Euler(-3, 0, 0);
        n_brick[1].transform.localScale = new Vector3(5.438917f, 0.8276235f, 1.12f);
        n_brick[2].transform.localPosition = new Vector3(-3.14f, 2.98f, -10.7f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -90);
        n_brick[2].transform.localScale = new Vector3(3.661471f, 0.4046517f, 1.12f);
        // n_brick[3] to n_brick[6] share an x tilt of -5.405 and the same scale. Each one sits
        // about 2 units further right and about 0.9 higher than the last.
        n_brick[3].transform.localPosition = new Vector3(2.896331f, 0.4223762f, -10.83401f);
        n_brick[3].transform.rotation = Quaternion.Euler(-5.405f, 0, 91.26601f);
        n_brick[3].transform.localScale = new Vector3(3.661471f, 0.7231007f, 1.12f);
        n_brick[4].transform.localPosition = new Vector3(4.931931f, 1.323664f, -10.66901f);
        // -268.734 is the same angle as 91.26601 modulo 360 (−268.734 + 360 = 91.266). This brick
        // is therefore oriented like its three neighbours.
        n_brick[4].transform.rotation = Quaternion.Euler(-5.405f ,0, -268.734f);
        n_brick[4].transform.localScale = new Vector3(3.661471f, 0.7231007f, 1.12f);
        n_brick[5].transform.localPosition = new Vector3(6.648884f, 2.317445f, -10.55211f);
        n_brick[5].transform.rotation = Quaternion.Euler(-5.405f ,0, 91.26601f);
        n_brick[5].transform.localScale = new Vector3(3.661471f, 0.7231007f, 1.12f);
        n_brick[6].transform.localPosition = new Vector3(8.525265f, 3.255022f, -10.4102f);
        n_brick[6].transform.rotation = Quaternion.Euler(-5.405f, 0, 91.26601f);
        n_brick[6].transform.localScale = new Vector3(3.661471f, 0.7231007f, 1.12f);

        upDown[0].transform.localPosition = new Vector3(0.9f, -1.58f, -10.7f);
        upDown[0].transform.rotation = Quaternion.Euler(-7.105f, 0, 0);
        upDown[0].transform.localScale = new Vector3(1, 1, 1);

        posion[0].transform.localPosition = new Vector3(-0.56f, 1.83f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, 90);
        posion[1].transform.localPosition = new Vector3(-2.8f, 4.73f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(0, 0, -90);

        ladder[0].transform.localPosition = new Vector3(-4.47f, 3.32f, -10.06f);
    }

    #endregion

    /// <summary>
    /// Floor 27 uses five each of n_brick, upDown, soward and posion, arranged as a diagonal line
    /// of alternating hazards.
    /// </summary>
    void Floor_27()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-1.75f, 8.49f, -10.4f);
        n_brick_count = 5;
        updown_count = 5;
        soward_count = 5;
        posion_count = 5;
        Next_Floor();
       
        n_brick[0].transform.localPosition = new Vector3(-0.5f, 5.16f, -10.67f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 28.697f);
        n_brick[0].transform.localScale = new Vector3(8.062835f, 0.32397f, 1f);
        n_brick[1].transform.localPosition = new Vector3(-3.55f, 6.53f, -10.67f);
        // The negative z angles here wrap around. -312.628 equals 47.372, and -358.956 on the next
        // brick equals 1.044, a nearly level plank.
        n_brick[1].transform.rotation = Quaternion.Euler(1.942f, 0, -312.628f);
        n_brick[1].transform.localScale = new Vector3(1.193547f, 0.3881808f, 1f);
        n_brick[2].transform.localPosition = new Vector3(0.27f, 8.95f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -358.956f);
        n_brick[2].transform.localScale = new Vector3(1.3458f, 0.32397f, 1f);
        n_brick[3].transform.localPosition = new Vector3(-0.88f, 6.67f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(2.798f, 0, -234.871f);
        n_brick[3].transform.localScale = new Vector3(0.5626395f, 0.3881801f, 1f);
        n_brick[4].transform.localPosition = new Vector3(-7.69f, -2.09f, -11.03604f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[4].transform.localScale = new Vector3(2.829562f, 1.3029f, 2.028148f);

        upDown[0].transform.localPosition = new Vector3(-3.35f, -1.35f, -10.58f);
        upDown[1].transform.localPosition = new Vector3(-0.25f, -0.02f, -10.58f);
        upDown[2].transform.localPosition = new Vector3(2.75f, 1.45f, -10.58f);
        upDown[3].transform.localPosition = new Vector3(5.38f, 3.27f, -10.58f);
        upDown[4].transform.localPosition = new Vector3(7.72f, 1.1969f, -10.58f);

        // The bound 5 is written out rather than read from updown_count. It has to be kept equal
        // to the count set above, or pieces get skipped or the index runs past the five placed.
        for (int i = 0; i < 5; i++)
        {
            upDown[i].transform.rotation = Quaternion.Euler(-3.425f, 0, 0);
            upDown[i].transform.localScale = new Vector3(1, 1, 1);
        }

        // posion[0..3] and all five soward pieces share the -151.303 z angle and alternate along
        // the diagonal. Each one's x and y rise by roughly 1.2 to 1.5 over the one before.
        posion[0].transform.localPosition = new Vector3(-2.835f, 3.581f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        posion[1].transform.localPosition = new Vector3(0.1f, 5.14f, -10.43f);
        posion[1].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        posion[2].transform.localPosition = new Vector3(3.01f, 6.76f, -10.43f);
        posion[2].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        posion[3].transform.localPosition = new Vector3(5.77f, 8.21f, -10.43f);
        posion[3].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        // The last posion breaks the pattern with a 90 degree angle and a lower y than posion[3].
        posion[4].transform.localPosition = new Vector3(9.23f, 7.686f, -10.43f);
        posion[4].transform.rotation = Quaternion.Euler(0, 0, 90);

        soward[0].transform.localPosition = new Vector3(-4.07f, 2.84f, -10.43f);
        soward[0].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        soward[1].transform.localPosition = new Vector3(-1.57f, 4.35f, -10.43f);
        soward[1].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        soward[2].transform.localPosition = new Vector3(1.41f, 5.95f, -10.43f);
        soward[2].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        soward[3].transform.localPosition = new Vector3(4.48f, 7.53f, -10.43f);
        soward[3].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

        soward[4].transform.localPosition = new Vector3(6.76f, 8.87f, -10.43f);
        soward[4].transform.rotation = Quaternion.Euler(0, 0, -151.303f);

    }

    /// <summary>
    /// Floor 28 uses two f_brick pieces, six ladders, one cannon and two wood. n_brick_count,
    /// updown_count and the other counts are not assigned here.
    /// </summary>
    void Floor_28()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(5.92f, -0.46f, -10.4f);

        f_brick_count = 2;
        ladder_count = 6;
        cannon_count = 1;
        wood_count = 2;

        Next_Floor();

        // As on floor 26, the wood starts high (y 22 and 26) compared with the rest of the layout.
        wood[0].transform.localPosition = new Vector3(-2.94f, 22f, -10.81f);
        wood[1].transform.localPosition = new Vector3(4.69f, 26f, -10.81f);

        // The cannon's z of about -21.16 puts it roughly ten units nearer the negative z side than
        // the -10.x depth the other pieces use.
        cannon[0].transform.localPosition = new Vector3(0.13f, -0.48f, -21.16247f);
        cannon[0].transform.rotation = Quaternion.Euler(4.989f, -180.785f, 0);

        f_brick[0].transform.localPosition = new Vector3(-7.54f, -1.7992f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        f_brick[0].transform.localScale = new Vector3(3.661474f, 0.3906984f, 1.12f);
        // The z angle of 177.199 turns this brick almost upside down. Its scale differs from
        // f_brick[0] on every axis.
        f_brick[1].transform.localPosition = new Vector3(-7.996369f, 1.7765f, -11.13865f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, 177.199f);
        f_brick[1].transform.localScale = new Vector3(1.3375f, 0.8875f, 1.5711f);

        // The six ladders form two rows. Three sit at y 1.74 and three at y 5.63, all at the same
        // depth of -10.06.
        ladder[0].transform.localPosition = new Vector3(-4.04f, 1.74f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(7.96f, 5.63f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(-1.46f, 5.63f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(3.53f, 5.63f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(0.95f, 1.74f, -10.06f);
        ladder[5].transform.localPosition = new Vector3(5.94f, 1.74f, -10.06f);

    }

    /// <summary>
    /// Floor 29 sets counts for six piece kinds and calls Next_Floor, but skips Set_Star, so the
    /// star is not repositioned by this method.
    /// </summary>
    void Floor_29()
    {
        n_brick_count = 4;
        f_brick_count = 6;
        ladder_count = 3;
        cannon_count = 1;
        posion_count = 3;
        wood_count = 1;
        Next_Floor();

        // Only the cannon's position is written here. Its z of 0.042 differs from the -21.16 used
        // on floor 28, and its rotation is left as it already was.
        cannon[0].transform.localPosition = new Vector3(0.47f, 2.57f, 0.042f);

        n_brick[0].transform.localPosition = new Vector3(8.493184f, 3.95f, -11.152f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, -3.775f);
        n_brick[0].transform.localScale = new Vector3(1.0759f, 1.007914f, 1.775117f);
        n_brick[1].transform.localPosition = new Vector3(0.63f, 0.07f, -10.672f);
        n_brick[1].transform.rotation = Quaternion.Euler(-6.549f, 0, 13.634f);
        n_brick[1].transform.localScale = new Vector3(1.97863f, 0.3626053f, 1f);
        // n_brick[2], f_brick[5] and n_brick[3] share y 4.156, angle -2.074 and almost the same
        // scale. They make one row with x stepping by about 1.12 (1.84, 2.96, 4.09) and
        // alternating n and f pieces.
        n_brick[2].transform.localPosition = new Vector3(1.84f, 4.156099f, -10.67f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, -2.074f);
        n_brick[2].transform.localScale = new Vector3(0.4443001f, 0.40343f, 1f);
        n_brick[3].transform.localPosition = new Vector3(4.09f, 4.156099f, -10.67f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, -2.074f);
        n_brick[3].transform.localScale = new Vector3(0.4443001f, 0.40343f, 1f);

        f_brick[0].transform.localPosition = new Vector3(-6.7f, -1.93f, -10.67f);
        f_brick[0].transform.rotation = Quaternion.Euler(0, 0, -180);
        f_brick[0].transform.localScale = new Vector3(2.768717f, 0.7820312f, 1f);
        f_brick[1].transform.localPosition = new Vector3(8.1f, 6.67f, -10.67f);
        f_brick[1].transform.rotation = Quaternion.Euler(0, 0, -90);
        f_brick[1].transform.localScale = new Vector3(0.2823177f, 1.109795f, 1f);
        f_brick[2].transform.localPosition = new Vector3(5.74f, 6.86f, -10.67f);
        // -179.997 is within 0.003 degrees of the -180 used on f_brick[0].
        f_brick[2].transform.rotation = Quaternion.Euler(0, 0, -179.997f);
        f_brick[2].transform.localScale = new Vector3(1f, 0.48749f, 1f);
        f_brick[3].transform.localPosition = new Vector3(-3.35f, -1.370893f, -10.66913f);
        f_brick[3].transform.rotation = Quaternion.Euler(-8.571f, 0, 2.963f);
        f_brick[3].transform.localScale = new Vector3(1.005856f, 0.6125f, 1f);
        f_brick[4].transform.localPosition = new Vector3(3.94f, -0.7936f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(0, 0, -90);
        f_brick[4].transform.localScale = new Vector3(0.230823f, 1.2875f, 1f);
        f_brick[5].transform.localPosition = new Vector3(2.9601f, 4.156098f, -10.67f);
        f_brick[5].transform.rotation = Quaternion.Euler(0, 0, -2.074f);
        f_brick[5].transform.localScale = new Vector3(0.4443022f, 0.403434f, 1f);

        ladder[0].transform.localPosition = new Vector3(2.97f, 4.8f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(-1.41f, 2.55f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(5.4f, 3.33f, -10.06f);

        posion[0].transform.localPosition = new Vector3(-0.21f, 0.19f, -10.43f);
        posion[0].transform.rotation = Quaternion.Euler(0, 0, 13.634f);
        // posion[1] and posion[2] get no rotation here, so they keep whatever rotation they
        // already had. Only posion[0] is tilted to 13.634, matching n_brick[1] beneath it.
        posion[1].transform.localPosition = new Vector3(3.05f, 4.4f, -10.43f);
        posion[2].transform.localPosition = new Vector3(3.6f, -0.62f, -10.43f);

        // wood_count is 1, so only wood[0] is placed. It starts at y 12.6, lower than the 22 to 26
        // used on floors 26 and 28.
        wood[0].transform.localPosition = new Vector3(-4.52f, 12.6f, -10.81f);

    }
}

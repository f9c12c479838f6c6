/*
 * Lays out two floors of the pooled level. Each floor method first calls Set_Star and places the
 * star, then assigns how many of each pooled object type the floor uses. It then calls Next_Floor
 * and afterwards writes the local position, world rotation and local scale of each needed element
 * by index. Every array is indexed from 0 up to one less than the count assigned just before
 * Next_Floor, so a count and the placement statements that follow it must change together.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Builds the larger layout. It parents alphaWall to floor_1, sets nine counts, then places 23
    /// n_brick, 17 f_brick, 5 ladder, 3 cannon, 8 posion, 3 soward, 4 upDown, 1 sphere and 2 wood
    /// elements, and configures four entries of up.
    /// </summary>
    private void Floor_30()
    {
        // Set_Star runs before the star's local position is written, so the position on the next
        // line is the last one this method gives the star.
        Set_Star();
        star.transform.localPosition = new Vector3(1.74f, 17.08f, -10.4f);
        // The parent is set before localPosition, so the coordinates two lines below are read in
        // floor_1's space. SetParent with its default first keeps the world position, and the
        // later localPosition assignment then replaces it.
        alphaWall.transform.SetParent(floor_1.transform);
        alphaWall.SetActive(true);
        alphaWall.transform.localPosition = new Vector3(-5.72f, 13.15f, -12.07f);

        // Each count must equal the highest index written below plus one: n_brick 23 covers
        // indices 0 to 22, f_brick 17 covers 0 to 16, ladder 5 covers 0 to 4 and cannon 3 covers 0
        // to 2.
        n_brick_count = 23;
        f_brick_count = 17;
        ladder_count = 5;
        cannon_count = 3;

        // Likewise, posion 8 covers 0 to 7, updown 4 covers upDown and up 0 to 3, sphere 1 covers
        // index 0, soward 3 covers 0 to 2 and wood 2 covers 0 and 1.
        posion_count = 8;
        updown_count = 4;
        sphere_count = 1;
        soward_count = 3;
        wood_count = 2;

        // All counts are assigned before this call and every element is indexed only after it, so
        // Next_Floor must stay between the two blocks when objects are added or removed.
        Next_Floor();
        wood[0].transform.localPosition = new Vector3(-1.66f, 34.28f, -10.81f);
        wood[1].transform.localPosition = new Vector3(3.24f, 36f, -10.81f);

        sphere[0].transform.localPosition = new Vector3(-4.79f, 15.6945f, -10.72576f);

        cannon[0].transform.localPosition = new Vector3(0.637f, 0.6379995f, 0.04199982f);
        cannon[1].transform.localPosition = new Vector3(-0.42f, 2.37f, -21.16247f);
        // Rotation goes to transform.rotation, which is world space, while position and scale are
        // local, so these half turns about y hold whatever the parent's rotation is. cannon[0]
        // gets no rotation here and keeps the one it already has.
        cannon[1].transform.rotation = Quaternion.Euler(4.989f, 180f, 0f);
        cannon[2].transform.localPosition = new Vector3(4.42f, -5.32f, -21.16247f);
        cannon[2].transform.rotation = Quaternion.Euler(4.989f, 180f, 0f);

        // Each n_brick entry gets its position, world rotation and scale as three separate writes,
        // so one entry fully describes one brick.
        n_brick[1].transform.localPosition = new Vector3(2.1f, -2.16f, -11.1f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(6.852914f, 0.8985857f, 1.519211f);
        n_brick[2].transform.localPosition = new Vector3(-8.943837f, 4.68f, -11.16194f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, -2.762f);
        n_brick[2].transform.localScale = new Vector3(1.220021f, 0.8921f, 1.538321f);
        n_brick[3].transform.localPosition = new Vector3(8.52f, 2.034f, -11.189f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -2.762f);
        n_brick[3].transform.localScale = new Vector3(1.220021f, 0.8921f, 1.660617f);
        n_brick[4].transform.localPosition = new Vector3(-3.4f, 1.64f, -10.66f);
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[4].transform.localScale = new Vector3(3.049946f, 0.37835f, 0.9618304f);
        n_brick[5].transform.localPosition = new Vector3(4.1667f, 1.639999f, -10.66f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[5].transform.localScale = new Vector3(1.847564f, 0.37835f, 0.9618304f);
        n_brick[6].transform.localPosition = new Vector3(0.89f, 2.43f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[6].transform.localScale = new Vector3(0.698324f, 0.37835f, 0.9618304f);
        n_brick[7].transform.localPosition = new Vector3(2.16f, 1.19f, -10.66f);
        n_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[7].transform.localScale = new Vector3(0.6983202f, 0.37835f, 0.9618304f);
        n_brick[8].transform.localPosition = new Vector3(-7.889999f, -1.929999f, -11.1f);
        n_brick[8].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[8].transform.localScale = new Vector3(2.380315f, 0.8985899f, 1.51921f);
        // n_brick[9] is a long bar scaled 6.05651 on x at y 15.01857. Elements [10] and [11] sit
        // at y 15.19857 turned 90 degrees about y, and [12] is turned the other way at 270.
        n_brick[9].transform.localPosition = new Vector3(1.7952f, 15.01857f, -12.34f);
        n_brick[9].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[9].transform.localScale = new Vector3(6.05651f, 1f, 1f);
        n_brick[10].transform.localPosition = new Vector3(1.5679f, 15.19857f, -10.51f);
        n_brick[10].transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        n_brick[10].transform.localScale = new Vector3(1f, 1f, 1f);
        n_brick[11].transform.localPosition = new Vector3(4.5079f, 15.19857f, -10.51f);
        n_brick[11].transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        n_brick[11].transform.localScale = new Vector3(1f, 1f, 1f);
        n_brick[12].transform.localPosition = new Vector3(8.0779f, 15.19857f, -10.93393f);
        n_brick[12].transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        n_brick[12].transform.localScale = new Vector3(1f, 1f, 1f);
        n_brick[13].transform.localPosition = new Vector3(-7.292099f, 16.26f, -10.66f);
        n_brick[13].transform.rotation = Quaternion.Euler(1.741f, 0f, 90f);
        n_brick[13].transform.localScale = new Vector3(1.481056f, 0.60691f, 1f);
        n_brick[14].transform.localPosition = new Vector3(-6.1121f, 10.18f, -11.41f);
        n_brick[14].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[14].transform.localScale = new Vector3(4.996212f, 0.60691f, 2.0586f);
        n_brick[15].transform.localPosition = new Vector3(-9.5921f, 12.34f, -10.668f);
        n_brick[15].transform.rotation = Quaternion.Euler(1.741f, 0f, 90f);
        n_brick[15].transform.localScale = new Vector3(2.756531f, 0.60691f, 1f);
        n_brick[16].transform.localPosition = new Vector3(-1.5716f, 12.27f, -10.67f);
        n_brick[16].transform.rotation = Quaternion.Euler(1.691f, 0f, 76.167f);
        n_brick[16].transform.localScale = new Vector3(3.141344f, 0.9566726f, 1f);
        n_brick[17].transform.localPosition = new Vector3(-3.11f, 20.18f, -10.67f);
        // A z angle of -360 gives the same orientation as 0, so only the -5.207 tilt about x has
        // an effect.
        n_brick[17].transform.rotation = Quaternion.Euler(-5.207f, 0f, -360f);
        n_brick[17].transform.localScale = new Vector3(0.8339029f, 0.4994634f, 1f);
        n_brick[18].transform.localPosition = new Vector3(9.29f, 23.23f, -10.67f);
        // -450.015 wraps to -90.015 degrees, the same orientation as 269.985, which is almost a
        // quarter turn.
        n_brick[18].transform.rotation = Quaternion.Euler(0f, 0f, -450.015f);
        n_brick[18].transform.localScale = new Vector3(3.049857f, 0.4994605f, 1f);
        n_brick[19].transform.localPosition = new Vector3(8.8f, 20.82f, -10.67f);
        // -540.01 and -540 both wrap to about 180 degrees, so the bricks from here through [22]
        // are turned half a turn about z.
        n_brick[19].transform.rotation = Quaternion.Euler(5.207f, 0f, -540.01f);
        n_brick[19].transform.localScale = new Vector3(0.8298898f, 0.4179841f, 1f);
        n_brick[20].transform.localPosition = new Vector3(8.96f, 21.96f, -10.67f);
        n_brick[20].transform.rotation = Quaternion.Euler(0f, 0f, -540f);
        n_brick[20].transform.localScale = new Vector3(0.5828317f, 0.4179812f, 1f);
        n_brick[21].transform.localPosition = new Vector3(3.05f, 25.34f, -10.67f);
        n_brick[21].transform.rotation = Quaternion.Euler(0f, 0f, -540.01f);
        n_brick[21].transform.localScale = new Vector3(0.8298922f, 0.4179812f, 1f);
        n_brick[22].transform.localPosition = new Vector3(2.8f, 26.52f, -10.67f);
        n_brick[22].transform.rotation = Quaternion.Euler(0f, 0f, -540.01f);
        n_brick[22].transform.localScale = new Vector3(0.5134884f, 0.4179812f, 1f);
        // Index 0 is written last, but it still falls inside the 0 to 22 range that the count of
        // 23 covers.
        n_brick[0].transform.localPosition = new Vector3(-4.0931f, -2.9697f, -11.04f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, -1.408f);
        n_brick[0].transform.localScale = new Vector3(1.281022f, 0.8921f, 1.538321f);

        f_brick[0].transform.localPosition = new Vector3(2.51f, 5.73f, -10.7f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(3.086059f, 0.4116282f, 1.12f);
        f_brick[1].transform.localPosition = new Vector3(-4.03f, 5.73f, -10.7f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(1.928789f, 0.41163f, 1.12f);
        f_brick[2].transform.localPosition = new Vector3(7.5433f, 6.1423f, -10.7f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 16.936f);
        f_brick[2].transform.localScale = new Vector3(1.394335f, 0.41163f, 1.12f);
        f_brick[3].transform.localPosition = new Vector3(-3.88f, 14.609f, -11.52f);
        // -180.835 wraps to 179.165 degrees about z, close to a half turn.
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, -180.835f);
        f_brick[3].transform.localScale = new Vector3(1.514527f, 0.5565197f, 2.0099f);
        f_brick[4].transform.localPosition = new Vector3(-5.420001f, 18.36f, -10.67f);
        f_brick[4].transform.rotation = Quaternion.Euler(-4.178f, 0f, 8.186001f);
        f_brick[4].transform.localScale = new Vector3(3.137803f, 0.65f, 1f);
        f_brick[5].transform.localPosition = new Vector3(7.42f, 19.14f, -10.67f);
        // -269.985 equals 90.015 degrees. The scale is long on local y (3.734493 against 0.3726436
        // on x), and after this world-space turn that long axis lies along world x.
        f_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, -269.985f);
        f_brick[5].transform.localScale = new Vector3(0.3726436f, 3.734493f, 1f);
        f_brick[6].transform.localPosition = new Vector3(6.5f, 22.81f, -10.67f);
        f_brick[6].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[6].transform.localScale = new Vector3(0.7817831f, 0.4223211f, 1f);
        f_brick[7].transform.localPosition = new Vector3(3.13f, 19.18f, -10.67f);
        f_brick[7].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[7].transform.localScale = new Vector3(1.4906f, 0.69f, 1f);
        f_brick[8].transform.localPosition = new Vector3(-2.119999f, 23.13f, -11.02f);
        // This -89.995, and the -90 and -89.995 on f_brick[12] and [15], are nearly identical
        // quarter turns about z.
        f_brick[8].transform.rotation = Quaternion.Euler(0f, 0f, -89.995f);
        f_brick[8].transform.localScale = new Vector3(4.187631f, 0.6500009f, 1.462001f);
        f_brick[9].transform.localPosition = new Vector3(-7.4f, 21.74f, -10.67f);
        f_brick[9].transform.rotation = Quaternion.Euler(-4.178f, 0f, 0f);
        f_brick[9].transform.localScale = new Vector3(2.390709f, 0.65f, 1f);
        f_brick[10].transform.localPosition = new Vector3(-5.1f, 25.13f, -10.67f);
        f_brick[10].transform.rotation = Quaternion.Euler(-4.178f, 0f, 0f);
        f_brick[10].transform.localScale = new Vector3(2.390711f, 0.65f, 1f);
        f_brick[11].transform.localPosition = new Vector3(-5.91f, 29.11f, -10.67f);
        f_brick[11].transform.rotation = Quaternion.Euler(-4.178f, 0f, 0f);
        f_brick[11].transform.localScale = new Vector3(2.390711f, 0.65f, 1f);
        f_brick[12].transform.localPosition = new Vector3(2.26f, 27.22f, -10.67f);
        f_brick[12].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        f_brick[12].transform.localScale = new Vector3(3.750139f, 0.65f, 1f);
        f_brick[13].transform.localPosition = new Vector3(3.97f, 23.92f, -10.67f);
        f_brick[13].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[13].transform.localScale = new Vector3(0.8339022f, 0.6900022f, 1f);
        f_brick[14].transform.localPosition = new Vector3(6.93f, 27.07f, -10.67f);
        f_brick[14].transform.rotation = Quaternion.Euler(-6.636f, 0f, -180f);
        f_brick[14].transform.localScale = new Vector3(1.971153f, 0.69f, 1f);
        f_brick[15].transform.localPosition = new Vector3(4.8234f, 13.07f, -11.02f);
        f_brick[15].transform.rotation = Quaternion.Euler(0f, 0f, -89.995f);
        f_brick[15].transform.localScale = new Vector3(2.826651f, 0.3730157f, 1.462f);
        f_brick[16].transform.localPosition = new Vector3(0.021543f, 20.16f, -11.01803f);
        f_brick[16].transform.rotation = Quaternion.Euler(-9.808001f, 0f, 180f);
        f_brick[16].transform.localScale = new Vector3(0.87107f, 0.5076541f, 1.2974f);

        // Ladders get only a local position, all at z -10.06; their rotation and scale are left as
        // they are.
        ladder[0].transform.localPosition = new Vector3(6.82f, 2.05f, -10.06f);
        ladder[1].transform.localPosition = new Vector3(-6.39f, 6.06f, -10.06f);
        ladder[2].transform.localPosition = new Vector3(-8.39f, 17.55f, -10.06f);
        ladder[3].transform.localPosition = new Vector3(8.53f, 10.18f, -10.06f);
        ladder[4].transform.localPosition = new Vector3(-8.19f, 25.45f, -10.06f);

        // Only positions are set for posion elements. Several share y 1.86 or 15.72, and all share
        // z -10.43.
        posion[0].transform.localPosition = new Vector3(2.97f, 19.65f, -10.43f);
        posion[1].transform.localPosition = new Vector3(-4.54f, 25.51f, -10.43f);
        posion[2].transform.localPosition = new Vector3(-8.11f, 22.13f, -10.43f);
        posion[3].transform.localPosition = new Vector3(4.58f, 1.86f, -10.43f);
        posion[4].transform.localPosition = new Vector3(-1.58f, 1.86f, -10.43f);
        posion[5].transform.localPosition = new Vector3(-3.58f, 1.86f, -10.43f);
        posion[6].transform.localPosition = new Vector3(4.76f, 15.72f, -10.43f);
        posion[7].transform.localPosition = new Vector3(1.81f, 15.72f, -10.43f);

        soward[0].transform.localPosition = new Vector3(-4.34f, 25.54313f, -10.43f);
        soward[0].transform.rotation = Quaternion.Euler(0f, 0f, -32.666f);
        // soward[1] gets no rotation here, unlike [0] and [2], so it keeps the rotation it already
        // carries.
        soward[1].transform.localPosition = new Vector3(6.94f, 27.56f, -10.43f);
        soward[2].transform.localPosition = new Vector3(7.15f, 27.43f, -10.43f);
        soward[2].transform.rotation = Quaternion.Euler(0f, 0f, -22.714f);

        // up is indexed 0 to 3, the same range as upDown. This method sets downCheck only on up[0]
        // and sets limit to 15 only on up[1] through up[3].
        up[0].downCheck = true;
        up[1].limit = 15f;
        up[2].limit = 15f;
        up[3].limit = 15f;

        upDown[0].transform.localPosition = new Vector3(-0.94f, 5.4f, -10.68f);
        upDown[1].transform.localPosition = new Vector3(0.1778998f, 9.97f, -10.65925f);
        upDown[2].transform.localPosition = new Vector3(3.0379f, 10.02f, -10.65925f);
        upDown[3].transform.localPosition = new Vector3(6.0879f, 9.930002f, -10.65925f);
        // The bound 4 is a literal rather than updown_count, so changing the number of upDown
        // elements for this floor means changing this bound too.
        for (int i = 0; i < 4; i++)
        {
            upDown[i].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            upDown[i].transform.localScale = new Vector3(0.8554688f, 1f, 1f);
        }
    }
    /// <summary>
    /// Builds a smaller layout with no alphaWall, sphere or wood placement. It places 9 n_brick, 5
    /// f_brick, 3 ladder, 3 cannon, 2 soward, 1 posion and 1 upDown element.
    /// </summary>
    private void Floor_31()
    {
        Set_Star();
        star.transform.localPosition = new Vector3(-0.52f, 4.97f, -10.4f);

        // sphere_count and wood_count are not assigned here, so they stay at the 0 that
        // Initialization_Count gave them.
        n_brick_count = 9;
        f_brick_count = 5;
        ladder_count = 3;
        cannon_count = 3;

        // soward 2 covers indices 0 and 1, while posion 1 and updown 1 cover index 0. As in
        // Floor_30, each count equals the highest index written below plus one, e.g. n_brick 9 for
        // indices 0 to 8.
        soward_count = 2;
        posion_count = 1;
        updown_count = 1;

        // The order matches Floor_30: counts first, then Next_Floor, then per-element placement.
        Next_Floor();

        // The three cannons share x 1.13 and z 0.0225 and step up in y from -2.199 to 0.673 to
        // 3.62, about 2.9 apart. No rotation is written, so they keep the rotation they already
        // carry.
        cannon[0].transform.localPosition = new Vector3(1.13f, -2.199323f, 0.02252579f);
        cannon[1].transform.localPosition = new Vector3(1.13f, 0.673f, 0.02252579f);
        cannon[2].transform.localPosition = new Vector3(1.13f, 3.62f, 0.02252579f);

        // n_brick[0] to [2] form a column at x 9.1 with y at -0.73, 2.13 and 5.03, spaced 2.86 and
        // 2.9 apart, close to the cannon spacing.
        n_brick[0].transform.localPosition = new Vector3(9.1f, -0.73f, -11.122f);
        n_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[0].transform.localScale = new Vector3(1f, 1f, 1.649886f);
        n_brick[1].transform.localPosition = new Vector3(9.1f, 2.13f, -11.122f);
        n_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[1].transform.localScale = new Vector3(1f, 1f, 1.64989f);
        n_brick[2].transform.localPosition = new Vector3(9.1f, 5.030001f, -11.122f);
        n_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[2].transform.localScale = new Vector3(1f, 1f, 1.64989f);
        n_brick[3].transform.localPosition = new Vector3(-8.08f, -1.81f, -11.122f);
        n_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[3].transform.localScale = new Vector3(2.377232f, 0.5890511f, 1.64989f);
        n_brick[4].transform.localPosition = new Vector3(-4.29f, 2.41f, -10.47f);
        // A world rotation of -90 about z turns n_brick[4], [7] and [8] so their local y axis,
        // scaled 0.40277, lies along world x.
        n_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[4].transform.localScale = new Vector3(0.9294177f, 0.4027702f, 0.90453f);
        n_brick[5].transform.localPosition = new Vector3(-5f, -0.32f, -11.122f);
        n_brick[5].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[5].transform.localScale = new Vector3(0.7502775f, 0.40277f, 1.64989f);
        n_brick[6].transform.localPosition = new Vector3(-0.63f, 4.26f, -10.47f);
        n_brick[6].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        n_brick[6].transform.localScale = new Vector3(0.4766052f, 0.3562606f, 0.9045307f);
        n_brick[7].transform.localPosition = new Vector3(-4.29f, 5.54f, -10.47f);
        n_brick[7].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[7].transform.localScale = new Vector3(1.208247f, 0.4027702f, 0.90453f);
        n_brick[8].transform.localPosition = new Vector3(-0.52f, 2.48f, -10.47f);
        n_brick[8].transform.rotation = Quaternion.Euler(0f, 0f, -90f);
        n_brick[8].transform.localScale = new Vector3(0.9294205f, 0.4027702f, 0.90453f);

        f_brick[0].transform.localPosition = new Vector3(0.49f, -1.45f, -11.122f);
        f_brick[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[0].transform.localScale = new Vector3(1.4501f, 0.4022215f, 1.64989f);
        // f_brick[1] to [3] climb in steps: x goes 2.38, 3.73, 4.75 and y goes 0.04, 1.3, 2.73,
        // each step 1.26 then 1.43 higher than the last.
        f_brick[1].transform.localPosition = new Vector3(2.38f, 0.04f, -11.122f);
        f_brick[1].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[1].transform.localScale = new Vector3(0.7972794f, 0.40222f, 1.64989f);
        f_brick[2].transform.localPosition = new Vector3(3.73f, 1.3f, -11.122f);
        f_brick[2].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[2].transform.localScale = new Vector3(0.79728f, 0.40222f, 1.64989f);
        f_brick[3].transform.localPosition = new Vector3(4.75f, 2.73f, -11.122f);
        f_brick[3].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[3].transform.localScale = new Vector3(0.79728f, 0.40222f, 1.64989f);
        f_brick[4].transform.localPosition = new Vector3(-2.62f, -1.450001f, -11.122f);
        f_brick[4].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        f_brick[4].transform.localScale = new Vector3(1.089841f, 0.40222f, 1.64989f);

        // As in Floor_30, ladders get only a position, here all at z -10.15.
        ladder[0].transform.localPosition = new Vector3(-5.81f, 4.81f, -10.15f);
        ladder[1].transform.localPosition = new Vector3(-2.38f, 2.9f, -10.15f);
        ladder[2].transform.localPosition = new Vector3(6.85f, 5.17f, -10.15f);

        // Rotation and scale are written in full. If the same element carries over from Floor_30,
        // upDown[0] does not keep the 0.8554688 x scale that Floor_30's loop writes.
        upDown[0].transform.localPosition = new Vector3(6.79f, 2.55f, -10.67f);
        upDown[0].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        upDown[0].transform.localScale = new Vector3(1f, 1f, 1f);

        // The single posion and both soward elements share y -1.18 and z -10.27, spread along x at
        // 0.19, -2.92 and -1.88.
        posion[0].transform.localPosition = new Vector3(0.19f, -1.18f, -10.27f);

        soward[0].transform.localPosition = new Vector3(-2.92f, -1.18f, -10.27f);
        soward[1].transform.localPosition = new Vector3(-1.88f, -1.18f, -10.27f);
    }
}

/*
 * Lays out floor 61. It sets how many of each pooled object the floor uses, calls Next_Floor, then
 * places each object by index. Every index used stays below its count. Positions are local, while
 * rotations are set in world space.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    void Floor_61()
    {
        n_brick_count = 8;
        ladder_count = 1;
        cannon_count = 1;
        posion_count = 3;
        soward_count = 3;
        shuriken_count = 4;
        rotate_brick_count = 1;

        // Runs after all seven counts are assigned and before any pooled object is placed below.
        Next_Floor();

        // Bricks sit in three rows at y of about 1.78, -1.78 and 5.51, plus one steeply tilted
        // brick higher up. All of them share a z near -10.66 or -10.7.
        n_brick[0].transform.localPosition = new Vector3(-3.76f, 1.780003f, -10.66f);
        n_brick[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[0].transform.localScale = new Vector3(1.886679f, 0.5974415f, 1);

        n_brick[1].transform.localPosition = new Vector3(-6.58f, -1.7789f, -10.7f);
        // The lower row tilts by 0.448 degrees about z and uses a z scale of 1.12, unlike the
        // upper row.
        n_brick[1].transform.rotation = Quaternion.Euler(0, 0, 0.448f);
        n_brick[1].transform.localScale = new Vector3(4.273552f, 0.623012f, 1.12f);

        n_brick[2].transform.localPosition = new Vector3(0.96f, 1.780003f, -10.66f);
        n_brick[2].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[2].transform.localScale = new Vector3(2.167603f, 0.59744f, 1f);

        n_brick[3].transform.localPosition = new Vector3(6.05f, 1.780003f, -10.66f);
        n_brick[3].transform.rotation = Quaternion.Euler(0, 0, 0f);
        n_brick[3].transform.localScale = new Vector3(1.24637f, 0.59744f, 1);

        n_brick[4].transform.localPosition = new Vector3(0.86f, -1.7759f, -10.7f);
        n_brick[4].transform.rotation = Quaternion.Euler(0, 0, 0.448f);
        n_brick[4].transform.localScale = new Vector3(2.471529f, 0.62301f, 1.12f);

        n_brick[5].transform.localPosition = new Vector3(6.4f, -1.775902f, -10.7f);
        n_brick[5].transform.rotation = Quaternion.Euler(0, 0, 0.448f);
        n_brick[5].transform.localScale = new Vector3(2.471531f, 0.62301f, 1.12f);

        n_brick[6].transform.localPosition = new Vector3(-3.71f, 5.51f, -10.66f);
        n_brick[6].transform.rotation = Quaternion.Euler(0, 0, 0);
        n_brick[6].transform.localScale = new Vector3(1.47975f, 0.59744f, 1f);

        n_brick[7].transform.localPosition = new Vector3(-6.63f, 7.17086f, -10.67f);
        n_brick[7].transform.rotation = Quaternion.Euler(0, 0, 24.174f);
        n_brick[7].transform.localScale = new Vector3(1.326964f, 0.3982935f, 1f);

        ladder[0].transform.localPosition = new Vector3(8.23f, 1.85f, -10.15f);

        // Shuriken 1 and 3 are turned 90 degrees about z. Shuriken 0 and 2 keep whatever rotation
        // they already had, since only their positions are set.
        shuriken[0].transform.localPosition = new Vector3(-1.2f, 6.099998f, -10.47f);
        shuriken[1].transform.localPosition = new Vector3(4.14f, 6.25f, -10.47f);
        shuriken[1].transform.rotation = Quaternion.Euler(0, 0, 90);
        shuriken[2].transform.localPosition = new Vector3(4.13f, 2.44f, -10.47f);
        shuriken[3].transform.localPosition = new Vector3(-1.28f, 2.46f, -10.47f);
        shuriken[3].transform.rotation = Quaternion.Euler(0, 0, 90);

        // Each object kind uses its own z: bricks about -10.66, shuriken -10.47, posion -10.43,
        // soward -10.27 and the ladder -10.15.
        posion[0].transform.localPosition = new Vector3(1.52f, 2.13f, -10.43f); 
        posion[1].transform.localPosition = new Vector3(0.8f, -1.47f, -10.43f);
        posion[2].transform.localPosition = new Vector3(2.24f, -1.470001f, -10.43f);

        soward[0].transform.localPosition = new Vector3(-3.41f, 5.83f, -10.27f);
        soward[1].transform.localPosition = new Vector3(1.13f, 5.830002f, -10.27f);
        soward[2].transform.localPosition = new Vector3(-5.62f, -1.48f, -10.27f);

        // Only the position is set, so its rotation and scale stay as they were before this
        // method.
        rotate_brick[0].transform.localPosition = new Vector3(7.27f, 8.9309f, -10.66f);
    }
}

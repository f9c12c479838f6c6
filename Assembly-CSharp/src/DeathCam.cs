/*
 * Takes the camera over when the player dies: once playerHp is zero or less it turns off FollowCam
 * and centres on the player itself.
 */
using System.Collections;
using UnityEngine;

public class DeathCam : MonoBehaviour
{
    [HideInInspector]
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool poisonCheck;
    [HideInInspector]
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool failCheck;
    public Player player;
    public Camera cam;
    public ChageHpColor chageHpColor;
    public GameObject PoisonImage;

    /// <summary>
    /// Polls once per frame; when the player drops below y -30 it sets failCheck, ending the loop,
    /// and disables this component so Update stops moving the camera.
    /// </summary>
    IEnumerator DisAbleScript()
    {
        while (!failCheck)
        {
            if (player.transform.position.y < -30f)
            {
                failCheck = true;
                enabled = false;
            }
            yield return null;
        }
    }

    IEnumerator Poison()
    {
        player.UpdateHp();
        yield return null;
    }

    /// <summary>
    /// Runs every frame while dead and above y -100, so the camera keeps following a falling body;
    /// directions 1 and 3 track x, others z, at 0.5 above the player with orthographic size 2.86.
    /// </summary>
    void Update()
    {
        if (player.playerHp <=0)
        {
            if (player.transform.position.y > -100f)
            {
                GetComponent<FollowCam>().enabled = false;
                if (player.direction == 1 || player.direction == 3)
                {
                    transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 0.5f, transform.position.z);
                    cam.orthographicSize = 2.86f;
                }
                else
                {
                    transform.position = new Vector3(transform.position.x, player.transform.position.y + 0.5f, player.transform.position.z);
                    cam.orthographicSize = 2.86f;
                }
            }
        }
    }

    public void PoisonZoom()
    {
    }
}

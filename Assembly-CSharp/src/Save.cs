/*
 * Puts the player back into play after the death popup. GameSave resets player flags, the camera,
 * the UI and sounds, then starts Save_co. After 0.05 seconds, Save_co places the player, the
 * camera rig and the light for myFloor 2 to 10 and rebases myfloor_int on LevelMove.first_floor.
 * It then logs to the server, refreshes the floor state and sets HP to 2. Sound_On and Sound_On2
 * are separate coroutines that re-enable audio sources after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using static Corutin_Optimization;
using BaseBackendSystem;
using LitJson;

public class Save : MonoBehaviour
{
    public Player player;
    public CamraTracking camraTracking;
    public RotateLight rotateLight;
    public GameObject DeathPopup;
    public GameObject BackGround;
    public FollowCam followCam;
    public Camera cam;
    public GameObject chrReset;
    public AudioSource backGoundSound;
    public Animator animator;
    public DeathCam deathcam;
    public UI ui;
    public GameObject pause;
    public GameObject bag;
    public AudioSource rotateSound;
    public FollowPlayer followPlayer;
    public PlayerControler playerControler;

    /// <summary>
    /// Waits 0.2 seconds, re-enables every AudioSource found, then restarts the background music
    /// and the player's own audio source.
    /// </summary>
    IEnumerator Sound_On()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.2f);
        // FindObjectsOfType skips inactive GameObjects, so sources on them stay as they are.
        AudioSource[] musicSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        for (int a = 0; a < musicSource.Length; a++)
        {
            musicSource[a].enabled = true;
        }
        ui.BackGroundSoundPlay();
        player.audioSource.Play();
    }
    /// <summary>
    /// Re-enables the found audio sources after 0.15 seconds and plays the coin sound 0.1 seconds
    /// later, 0.25 seconds in total.
    /// </summary>
    IEnumerator Sound_On2()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.15f);
        AudioSource[] musicSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        for (int a = 0; a < musicSource.Length; a++)
        {
            musicSource[a].enabled = true;
        }
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        ui.Coin_Sound();
    }

    /// <summary>
    /// Everything up to StartCoroutine runs in this frame; the floor-specific placement happens
    /// later in Save_co, so code reading the player's position right after this call still sees the
    /// old position.
    /// </summary>
    public void GameSave()
    {
        // SetParent keeps the world position by default, so these HUD items move under the UI root
        // without jumping on screen.
        ui.item.current_Floor.gameObject.transform.SetParent(ui.transform);
        ui.item.current_life.gameObject.transform.SetParent(ui.transform);
        ui.item.life_image.gameObject.transform.SetParent(ui.transform);

        ui.item.current_Floor.color = new Color(1, 1, 1, 0.588f);
        ui.item.current_life.color = new Color(1, 1, 1, 0.588f);
        ui.item.life_image.color = new Color(1, 1, 1, 0.588f);

        player.heart_check = false;
        // HP stays at 1 only until Save_co finishes its wait and sets it to 2.
        player.playerHp = 1;
        followCam.enabled = true;
        DeathPopup.SetActive(false);
        BackGround.SetActive(false);
        cam.orthographicSize = 6.4f;
        animator.applyRootMotion = false;
        chrReset.transform.localPosition = new Vector3(0, 0, 0);
        backGoundSound.Play();
        deathcam.enabled = true;
        ui.fadeCheck = false;
        ui.saveCheck = true;
        pause.SetActive(true);
        bag.SetActive(true);
        rotateSound.Play();
        // Starts the coroutine by method name, so renaming ParticleStart2 in FollowPlayer fails
        // only at run time.
        followPlayer.StartCoroutine("ParticleStart2");
        player.groundCheck = false;
        player.rendererColor.material.color = Color.white;
        playerControler.animator.SetTrigger("revival");
        // Save_co yields on its first line, so quest_Check is cleared in this call before any
        // repositioning.
        StartCoroutine(Save_co());
        player.quest_Check = false;
    }

    /// <summary>
    /// Each case sets the player position, the camera rig's target and Y, its rotation, the light
    /// yaw and myfloor_int. The four wall sides repeat every four floors; for example, floors 2, 6
    /// and 10 share X 10.516 and camera rotation (0, -90, -3.715).
    /// </summary>
    IEnumerator Save_co()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.05f);
        // A myFloor outside 2 to 10 matches no case, so nothing is moved and myfloor_int is left
        // unchanged, but the steps after the switch still run.
        switch (player.myFloor)
        {
            case 2:
                // The floor-2 spawn height depends on myfloor_int: 22 gives Y 10.75 and any other
                // value gives 8.24945. The check reads the value before it is overwritten below.
                if (player.myfloor_int == 22)
                {
                    player.transform.position = new Vector3(10.516f, 10.75f, -6.057609f);
                }
                else
                {
                    player.transform.position = new Vector3(10.516f, 8.24945f, -6.057609f);
                }
                // The rig's Y is set to the same height as targetPosition, so it starts level with
                // its target.
                camraTracking.targetPosition = (new Vector3(0, 14.17f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 14.17f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(0, -90, -3.715f);
                player.horizontalCamera = false;
                // Floor 2 sets the light yaw to 321.6 but leaves rotateAmount as it was, unlike
                // the other cases.
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 321.6f, 0);
                // In every case myfloor_int becomes first_floor + myFloor - 1; for example,
                // myFloor 2 gives first_floor + 1, and the cast converts the sum to int.
                player.myfloor_int = (int)(LevelMove.first_floor + 1);
                break;
            case 3:
                player.transform.position = new Vector3(6.091553f, 17.91768f, 10.501f);
                camraTracking.targetPosition = (new Vector3(0, 24.67f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 24.67f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(-3.715f, -180, 0);
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 141.6f, 0);
                // rotateAmount 180 matches yaw 141.6 through RotateLight's -38.4 offset; cases
                // that use yaw 321.6 set rotateAmount to 0 instead.
                rotateLight.rotateAmount = 180;
                player.myfloor_int = (int)(LevelMove.first_floor + 2);
                break;
            case 4:
                player.transform.position = new Vector3(-10.516f, 27.931f, 6.103849f);
                camraTracking.targetPosition = (new Vector3(0, 33.7f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 33.7f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(0, 90, 3.715f);
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 141.6f, 0);
                rotateLight.rotateAmount = 180;
                player.myfloor_int = (int)(LevelMove.first_floor + 3);
                break;
            case 5:
                player.transform.position = new Vector3(-6.088961f, 37.58358f, -10.501f);
                camraTracking.targetPosition = (new Vector3(0, 42.73f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 42.73f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(3.715f, 0, 0);
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 321.6f, 0);
                rotateLight.rotateAmount = 0;
                player.myfloor_int = (int)(LevelMove.first_floor + 4);
                break;
            case 6:
                player.transform.position = new Vector3(10.516f, 57.34356f, -6.010435f);
                camraTracking.targetPosition = (new Vector3(0, 62.99f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 62.99f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(0, -90, -3.715f);
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 321.6f, 0);
                rotateLight.rotateAmount = 0;
                player.myfloor_int = (int)(LevelMove.first_floor + 5);
                break;
            case 7:
                player.transform.position = new Vector3(6.125564f, 66.77231f, 10.501f);
                camraTracking.targetPosition = (new Vector3(0, 73.49f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 73.49f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(-3.715f, 180, 0);
                rotateLight.rotateAmount = 180;
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 141.6f, 0);
                player.myfloor_int = (int)(LevelMove.first_floor + 6);
                break;
            case 8:
                player.transform.position = new Vector3(-10.516f, 76.69058f, 6.087899f);
                camraTracking.targetPosition = (new Vector3(0, 82.52f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 82.52f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(0, 90, 3.715f);
                rotateLight.rotateAmount = 180;
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 141.6f, 0);
                player.myfloor_int = (int)(LevelMove.first_floor + 7);
                break;
            case 9:
                player.transform.position = new Vector3(-6.11325f, 86.38364f, -10.501f);
                camraTracking.targetPosition = (new Vector3(0, 91.55f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 91.55f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(3.715f, 0, 0);
                rotateLight.rotateAmount = 0;
                player.horizontalCamera = false;
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, 321.6f, 0);
                player.myfloor_int = (int)(LevelMove.first_floor + 8);
                break;
            case 10:
                player.transform.position = new Vector3(10.516f, 96.25364f, -6.080534f);
                camraTracking.targetPosition = (new Vector3(0, 102.05f, 0));
                camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 102.05f, camraTracking.transform.position.z);
                camraTracking.transform.rotation = Quaternion.Euler(0, -90, -3.715f);
                rotateLight.rotateAmount = 0;
                player.horizontalCamera = false;
                // A yaw of -38.4 is the same as the 321.6 used on floors 2, 5, 6 and 9, and it
                // matches rotateAmount 0.
                rotateLight.transform.rotation = Quaternion.Euler(39.56f, -38.4f, 0);
                player.myfloor_int = (int)(LevelMove.first_floor + 9);
                break;
        }
        ui.item.Save_Server_Log();
        // Runs after myfloor_int is rebased, so the floor state is rebuilt from the new value.
        player.Setting_Floor_Update();
        player.playerHp = 2;
        player.moveDamg = new Vector3(0, 0, 0);
        player.check5 = false;
        player.check = false;
        // If the first row of item_Json has an Unlimited_Life key, the life icon, timer text and
        // life count are hidden; otherwise their active state is left unchanged.
        if (ui.item.item_Json["rows"][0].Keys.Contains("Unlimited_Life"))
        {
            ui.item.life_image.gameObject.SetActive(false);
            ui.item.life_Script.life_time_text.gameObject.SetActive(false);
            ui.item.current_life.gameObject.SetActive(false);
        }
    }
}

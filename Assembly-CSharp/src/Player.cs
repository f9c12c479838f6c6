/*
 * Moves the player character with a CharacterController and reacts to tagged trigger volumes for
 * damage, ladders, drop zones, floor transitions and stop points. Update turns the input fields h
 * and j, plus verticalVelocity, into one Move per frame. The trigger callbacks flip shared flags
 * (ladderCheck, DownCheck, rotateCheck, quest_Check, check) that Update reads to pick which
 * movement branch runs. A damage hit starts FadeWait before UpdateHp, so the armor roll stored in
 * random is ready when UpdateHp reads it. Entering a Cam1 volume plays the clear animation,
 * advances the floor and runs an automatic walk with camera moves until a Stop volume hands
 * control back.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using static Corutin_Optimization;

public class Player : MonoBehaviour
{
	public CharacterController controller;

    /// <summary>
    /// Downward acceleration subtracted from verticalVelocity; Update resets it every frame to 35,
    /// or to 2 once the fall speed passes 20, and the ladder code zeroes it while climbing.
    /// </summary>
    [HideInInspector]
    public ObscuredFloat gravity = 35f;
    [HideInInspector]
    public ObscuredFloat jumpForce = 10f;
    /// <summary>
    /// Vertical speed in units per second that Update copies into move.y; positive values rise, for
    /// example jumpForce 10 on a jump.
    /// </summary>
    [HideInInspector]
    public ObscuredFloat verticalVelocity;
    [HideInInspector]
	public ObscuredBool StopCheck = false;
	public ObscuredFloat playerHp;// 내 체력
	/// <summary>
	/// Invulnerability flag: a hit sets it, so both trigger callbacks ignore further damage until
	/// FadeWait clears it about one second later.
	/// </summary>
	[HideInInspector]
	public ObscuredBool check = false;

	[HideInInspector]
	public DeathCam deathCam;// 데스캠
	[HideInInspector]
	public CamraTracking camraTracking;// 카메라트래킹
    /// <summary>
    /// Values 1 to 4 choose the movement axis: 1 and 3 move along x (3 reversed), 2 and 4 along z
    /// (4 reversed); any other value gives no horizontal movement.
    /// </summary>
    public ObscuredInt direction = 1;// 캐릭터 방향

    /// <summary>
    /// Picks the sign of the knockback along x for directions 1 and 3; damgeLeft2 does the same
    /// along z for directions 2 and 4.
    /// </summary>
    [HideInInspector]
    public ObscuredBool damgeLeft;
    [HideInInspector]
    public ObscuredBool damgeLeft2;
    [HideInInspector]
    public AudioSource audioSource;
    /// <summary>
    /// True while climbing; Update then skips gravity integration and its own Move call.
    /// </summary>
    [HideInInspector]
    public ObscuredBool ladderCheck;
    public ObscuredBool ladderTopCheck;
    [HideInInspector]
    public ObscuredBool ladderJumpCheck = false;
    [HideInInspector]
    public ObscuredBool horizontalCamera = true; // 가로 화면 여부
    public ObscuredInt myFloor = 1; // 각 층의 캐릭터
    /// <summary>
    /// True during the automatic walk after a Cam1 volume; Update then moves the player on a fixed
    /// path and ignores input until a Stop volume clears it.
    /// </summary>
    [HideInInspector]
    public ObscuredBool rotateCheck;
    [HideInInspector]
    public ObscuredBool groundCheck;
    public ObscuredFloat playerSpeed = 4;
    /// <summary>
    /// h is horizontal input, v vertical input and j a jump request; Quest_Check_Co zeroes all
    /// three during an input lock.
    /// </summary>
    public ObscuredFloat h;
    public ObscuredFloat v;
    public ObscuredBool j;
    /// <summary>
    /// True inside a Down volume; Update then skips the grounded branch, always integrates gravity,
    /// and allows a jump at the fixed speed 11.
    /// </summary>
    [HideInInspector]
    public ObscuredBool DownCheck;
    /// <summary>
    /// While true, Update pushes the player along moveDamg at 7 units per second; FadeWait clears
    /// it.
    /// </summary>
    [HideInInspector]
    public ObscuredBool damgeCheck;
    [HideInInspector]
    public ObscuredVector3 moveDamg;
    [HideInInspector]
    public Renderer rendererColor;
    [HideInInspector]
    public Color damageColor = new Color(1, 0.498f, 0.498f, 1);
    [HideInInspector]
    public ObscuredBool stageClearCheck;
    [HideInInspector]
    public AudioSource jumpSound;
    [HideInInspector]
    public Setting setting;
    [HideInInspector]
    public FollowPlayer followPlayer;
    [HideInInspector]
    public UI ui;
    [HideInInspector]
    public Joystick joystick;

    public ObscuredInt damage;
    /// <summary>
    /// Percent chance that a hit takes the armor path in UpdateHp, compared against a roll of 1 to
    /// 100; a value of 20 sends rolls 1 to 20 down that path.
    /// </summary>
    [HideInInspector]
    public ObscuredInt super_Armor_Probability, bonus_hp; 
    [HideInInspector]
    public ParticleSystem super_Armor_Particle;

    public Stage_Quest_Achivement stage_Quest_Achivement;

    /// <summary>
    /// While quest_Check is true, Quest_Check_Co freezes input and horizontal position and Update
    /// drops horizontal movement; stop_Check keeps a Stop volume from firing twice before the next
    /// Cam1 volume.
    /// </summary>
    public ObscuredBool quest_Check, stop_Check;
    public ObscuredInt myfloor_int;
    public GameObject[] failwall;
    public RotateLight rotateLight;
    public GameObject wall;
    public PlayerControler playerControler;
    StringBuilder sb = new StringBuilder();
    /// <summary>
    /// heart_check makes the death step run a single time; fail_check marks that the pending
    /// UpdateHp came from a fail volume; shield_check blocks the shield while true;
    /// super_Armor_check chooses between particle only and shield-or-damage inside the armor path.
    /// </summary>
    public ObscuredBool heart_check, shield_check, super_Armor_check, fail_check;
    public GameObject clearPopup;
    public ParticleSystem send_parical;
    /// <summary>
    /// Last armor roll made by FadeWait, from 1 to 100, read by UpdateHp.
    /// </summary>
    ObscuredInt random = 0;
    /// <summary>
    /// Set by FadeWait once hp is below 1; Update then stops the knockback push.
    /// </summary>
    public ObscuredBool check5;
    public AudioSource clear_sound;
    public GameObject nice;
    public Image nice_clear, back_fade, nice_clear_2;
    public GameObject nice_clear_3;
    Vector3 save;
    ObscuredBool death_check;

    /// <summary>
    /// After 0.2 s, and only if the stage is not cleared, plays the clear sound, shrinks nice and
    /// fades in the overlay images. plus falls by 0.4 per second and alpha is -plus*4, so after 0.5
    /// s plus is -0.2 and alpha is 0.8. The scale steps grow each frame.
    /// </summary>
    IEnumerator ZoomIn()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.2f);
        if (stageClearCheck == false)
        {
            clear_sound.Play();

            nice_clear.gameObject.SetActive(true);
            back_fade.gameObject.SetActive(true);
            nice_clear.color = new Color(1, 1, 1, 0);
            back_fade.color = new Color(1, 1, 1, 0);
            ObscuredFloat plus = 0;

            nice.transform.localScale = new Vector3(2.126257f, 1.790224f, 1.986781f);
            // The loop ends on the x scale alone; y shrinks at plus while x shrinks at 1.2 times
            // plus, and the fixed values written after the loop remove any overshoot.
            while (nice.transform.localScale.x > 0.9859717f)
            {
                plus -= 0.4f * Time.deltaTime;

                nice.transform.localScale = new Vector3(nice.transform.localScale.x + plus * 1.2f, nice.transform.localScale.y + plus, nice.transform.localScale.z);

                back_fade.color = new Color(1, 1, 1, -plus * 4);

                nice_clear.color = new Color(1, 1, 1, -plus * 4);

                yield return null;
            }
            back_fade.color = new Color(1, 1, 1, 1);

            nice_clear.color = new Color(1, 1, 1, 1);

            nice.transform.localScale = new Vector3(0.9859717f, 0.8301493f, 0.9212952f);

            StartCoroutine(ZoomIn2());
            yield return YieldInstructionCache.WaitForSeconds(1f);
            // Restarting plus at 1 and lowering it by 1.2 per second fades both images from full
            // to zero in about 0.83 s; only back_fade is tested, and nice_clear receives the same
            // values.
            plus = 1;
            while (back_fade.color.a > 0)
            {
                plus -= 1.2f * Time.deltaTime;
                back_fade.color = new Color(1, 1, 1, plus);

                nice_clear.color = new Color(1, 1, 1, plus);

                yield return null;
            }
            nice_clear.gameObject.SetActive(false);
            back_fade.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows nice_clear_3 at scale 0.6 and fades nice_clear_2 from alpha 0.6 while growing
    /// nice_clear_3. plus drops by 1.2 per second and is added each frame, scaled by 0.2 for alpha
    /// and 0.07 for scale, so both changes speed up until alpha reaches zero and the object is
    /// hidden.
    /// </summary>
    IEnumerator ZoomIn2()
    {
        nice_clear_3.gameObject.SetActive(true);
        nice_clear_2.color = new Color(1, 1, 1, 0.6f);
        ObscuredFloat plus = 0;
        nice_clear_3.gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        while (nice_clear_2.color.a > 0)
        {
            plus -= 1.2f * Time.deltaTime;
            nice_clear_2.color = new Color(1, 1, 1, nice_clear_2.color.a + plus * 0.2f);
            nice_clear_3.gameObject.transform.localScale = new Vector3(nice_clear_3.gameObject.transform.localScale.x - plus * 0.07f, nice_clear_3.gameObject.transform.localScale.y - plus * 0.07f, nice_clear_3.gameObject.transform.localScale.z - plus * 0.07f);
            yield return null;
        }
        nice_clear_3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Raises wall 10 units in its parent's space; repeated calls stack.
    /// </summary>
    public void Wall_Up()
    {
        wall.transform.localPosition = new Vector3(wall.transform.localPosition.x, wall.transform.localPosition.y + 10, wall.transform.localPosition.z);
    }

    /// <summary>
    /// Forwards to the item's floor refresh and does nothing when stage_Quest_Achivement is
    /// unassigned.
    /// </summary>
    public void Setting_Floor_Update()
    {
        if (stage_Quest_Achivement != null)
        {
            // 해당 층 갱신(각 층 상속 값을 받아서 집계할 것임.)
            stage_Quest_Achivement.item.Setting_Floor_Update();
        }
    }

    /// <summary>
    /// Applies one hit. A fail hit always subtracts damage and clears fail_check. Otherwise a roll
    /// above super_Armor_Probability lets an available shield (current_Shield above 0, shield_check
    /// false) absorb the hit, and if there is none, damage is subtracted. A roll at or below it
    /// only plays the armor particle when super_Armor_check is false; when true, it takes the same
    /// shield-or-damage path. With Start's values any subtraction gives 1 - 999 = -998.
    /// </summary>
    public void UpdateHp()
    {
        if (playerHp > 0)
        {
            if(fail_check == false)
            {
                if(random > super_Armor_Probability)
                {
                    if(stage_Quest_Achivement.item.current_Shield > 0 && shield_check == false)
                    {
                        stage_Quest_Achivement.item.Shield();
                    }
                    else
                    {
                        playerHp -= damage;
                    }
                }
                else
                {
                    if (super_Armor_check == false)
                    {
                        super_Armor_Particle.Play();
                    }
                    else
                    {
                        if (stage_Quest_Achivement.item.current_Shield > 0 && shield_check == false)
                        {
                            stage_Quest_Achivement.item.Shield();
                        }
                        else
                        {
                            playerHp -= damage;
                        }
                    }
                }
            }
            else
            {
                playerHp -= damage;
                fail_check = false;
            }
        }

        // Also runs when hp was already zero on entry: loses a heart, updates the UI and locks
        // input through Quest_Check_Co.
        if (heart_check == false)
        {
            if (playerHp <= 0)
            {
                stage_Quest_Achivement.item.Decrease_Heart();
                ui.Check_Zero_Hp();
                heart_check = true;
                quest_Check = true;
                StartCoroutine(Quest_Check_Co());
            }
        }
    }

    /// <summary>
    /// Unlike the poison method, this has no null check, so stage_Quest_Achivement must be
    /// assigned.
    /// </summary>
    public void Achivement_Bird_Plus_Player()
    {
        // 업적 추가
        stage_Quest_Achivement.Achievement_Bird_Plus();
    }

    public void Achivement_Poison_Plus_Player()
    {
        // 업적 추가
        if (stage_Quest_Achivement != null)
        {
            stage_Quest_Achivement.Achivement_Poison_Plus();
        }
    }

    // Use this for initialization
    void Start()
    {
        // Counts the poison achievement each time Start runs, through the null-safe wrapper.
        Achivement_Poison_Plus_Player();
        controller = GetComponent<CharacterController>();

        // 게임 속도(1 = 100%)
        Time.timeScale = 1;

        // These values make every hit that reaches subtraction lethal.
        damage = 999;
        playerHp = 1;


        Setting_Floor_Update();

        // Sets both the tracker's target and its current height to 3.67, so it starts there
        // without travel.
        if(camraTracking != null)
        {
            camraTracking.targetPosition = new Vector3(0, 3.67f, 0);
            camraTracking.transform.position = new Vector3(camraTracking.transform.position.x, 3.67f, camraTracking.transform.position.z);
        }
    }

    /// <summary>
    /// Each frame while quest_Check is true, zeroes input and pins x and z to where the player
    /// stood when it started, leaving y free so gravity still applies. It re-arms the 0.4 s jump
    /// lock whenever that lock has lapsed. It ends on the first frame quest_Check is false.
    /// </summary>
    IEnumerator Quest_Check_Co()
    {
        Vector3 current_Position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

        while (quest_Check)
        {
            v = 0;
            h = 0;
            j = false;
            transform.position = new Vector3(current_Position.x, transform.position.y, current_Position.z);
            if (ladderJumpCheck == false)
            {
                ladderJumpCheck = true;
                StartCoroutine(LadderJumpCheck());
            }
            yield return null;
        }
    }

    /// <summary>
    /// Runs synchronously up to its first yield, so random is set before the caller's UpdateHp
    /// reads it. On a normal roll it waits 0.1 s, then clears the knockback and tints with
    /// damageColor unless poisoned; on an armor roll it clears the knockback at once. One second
    /// later it restores white unless poisoned and clears check. If hp is not above 0 at the start,
    /// nothing is rolled or cleared and only check5 is set.
    /// </summary>
    IEnumerator FadeWait()
    {
        if (playerHp > 0)
        {
            random = UnityEngine.Random.Range(1, 101);
            if(random > super_Armor_Probability)
            {
                yield return YieldInstructionCache.WaitForSeconds(0.1f);
                damgeCheck = false;
                if (deathCam.poisonCheck == false)
                {
                    rendererColor.material.color = damageColor;
                }
            }

            damgeCheck = false;

            yield return YieldInstructionCache.WaitForSeconds(1);

            if (deathCam.poisonCheck == false)
            {
                rendererColor.material.color = Color.white;
            }
            check = false;
        }

        if (playerHp < 1)
        {
            check5 = true;
        }
    }

    /// <summary>
    /// A 0.4 s lock used for ladder jumps, Down-zone jumps and input locks; LadderJumpCheck2 is the
    /// 0.1 s lock after a ground jump, and whichever finishes first clears the shared flag.
    /// </summary>
    IEnumerator LadderJumpCheck()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.4f);
        ladderJumpCheck = false;
    }

    IEnumerator LadderJumpCheck2()
    {
        yield return YieldInstructionCache.WaitForSeconds(0.1f);
        ladderJumpCheck = false;
    }

    /// <summary>
    /// Sets h to 1 once at the start of the automatic walk; the waits that follow change nothing
    /// else.
    /// </summary>
    IEnumerator RotateCheck()
    {
        h = 1;

        yield return YieldInstructionCache.WaitForSeconds(1f);

        yield return null;
    }

    /// <summary>
    /// Locks input through Quest_Check_Co for 1.5 s after a Stop volume, then clears quest_Check,
    /// which also ends that coroutine.
    /// </summary>
    IEnumerator RotateCheck3()
    {
        quest_Check = true;
        StartCoroutine(Quest_Check_Co());
        yield return YieldInstructionCache.WaitForSeconds(1.5f);
        quest_Check = false;
        yield return null;
    }

    /// <summary>
    /// Only when rotateCheck is true: zooms the death camera out to size 8.4 at 2 units per second,
    /// then back to 6.4 at 1 unit per second, snapping to each bound. Starting from 6.4, this takes
    /// about 1 s out and 2 s back.
    /// </summary>
    IEnumerator RotateCheck2()
    {
        if(rotateCheck)
        {
            while (deathCam.cam.orthographicSize < 8.4f)
            {
                deathCam.cam.orthographicSize += 2 * Time.deltaTime;
                yield return null;
            }
            deathCam.cam.orthographicSize = 8.4f;
            while (deathCam.cam.orthographicSize > 6.4f)
            {
                deathCam.cam.orthographicSize -= 1 * Time.deltaTime;
                yield return null;
            }
            deathCam.cam.orthographicSize = 6.4f;
        }
    }
    
    void OnTriggerStay(Collider other)
    {
        // 캐릭터가 무적상태가 아닐 경우
        if (check == false)
        {
            // 만약 캐릭터가 가운데에 닫을 경우
            if (other.CompareTag("Damge"))
            {
                // Knockback follows the current movement axis, x for directions 1 and 3 and z
                // otherwise, with a unit upward part.
                if(direction == 1 || direction == 3)
                {
                    if (damgeLeft)
                    {
                        moveDamg = new Vector3(1, 1, 0);
                    }
                    else if (damgeLeft == false)
                    {
                        moveDamg = new Vector3(-1, 1, 0);
                    }
                }
                else
                {
                    if (damgeLeft2)
                    {
                        moveDamg = new Vector3(0, 1, 1);
                    }
                    else
                    {
                        moveDamg = new Vector3(0, 1, -1);
                    }
                }   

                // FadeWait must start before UpdateHp because it rolls random. On an armor roll it
                // has already cleared damgeCheck when the check below runs, so only then does the
                // player stay on the ladder.
                damgeCheck = true;
                StartCoroutine(FadeWait());
                check = true;
                UpdateHp();
                
                if(damgeCheck == true)
                {
                    ladderCheck = false;
                }
                gravity = 35.0f;
            }
        }

        if (other.CompareTag("Down"))
        {
            DownCheck = true;
        }

        if (other.CompareTag("Ladder"))
        {
            // Jumping off a ladder needs the climb flag and an expired lock; it starts the 0.4 s
            // lock and leaves climbing before setting the jump speed.
            if(j == true && ladderCheck == true && ladderJumpCheck == false)
            {
                ladderJumpCheck = true;
                StartCoroutine(LadderJumpCheck());
                groundCheck = false;
                ladderCheck = false;
                verticalVelocity = jumpForce;
                gravity = 35.0f;
                // The sound plays only when SfxSetting returns 0 and no input lock is active;
                // every jump sound uses this same rule.
                if (setting.SfxSetting() == 0&& quest_Check == false)
                {
                    jumpSound.Play();
                }
            }

            // Climbing is ignored during the automatic walk and input locks. Going up needs axis
            // input above 0 or joystick input above 0.2 and not being at the ladder top; going
            // down has no top check.
            if(rotateCheck == false && quest_Check == false)
            {
                if (Input.GetAxis("Vertical") > 0 || joystick.Vertical > 0.2f)
                {
                    if(ladderTopCheck == false && ladderJumpCheck == false)
                    {
                        if (ladderCheck == false)
                        {
                            ladderCheck = true;
                        }
                        h = 0;
                        // With gravity at zero, verticalVelocity becomes 0, and the climb is a
                        // direct Move at 4 units per second.
                        gravity = 0;

                        verticalVelocity = -gravity * Time.deltaTime;
                        Vector3 U = new Vector3(0, 4, 0);
                        controller.Move(U * Time.deltaTime);
                    } 
                }

                if (Input.GetAxis("Vertical") < 0 || joystick.Vertical < -0.2f)
                {
                    if (ladderJumpCheck == false)
                    {
                        if (ladderCheck == false)
                        {
                            ladderCheck = true;
                        }
                        h = 0;
                        gravity = 0;

                        verticalVelocity = -gravity * Time.deltaTime;
                        Vector3 U2 = new Vector3(0, -4, 0);
                        controller.Move(U2 * Time.deltaTime);
                    }
                }
            }

            // Update reassigns gravity every frame, so this zero lasts only until then.
            gravity = 0;
        }

        if (other.CompareTag("LadderTop"))
        {
            ladderTopCheck = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        // Leaving a ladder ends climbing and restores gravity.
        if (other.CompareTag("Ladder"))
        {
            ladderCheck = false;
            gravity = 35.0f;
        }

        if (other.CompareTag("LadderTop"))
        {
            ladderTopCheck = false;
        }

        if (other.CompareTag("Down"))
        {
            DownCheck = false;
        }
        // Leaving a Cam1 volume turns the rotating light off.
        if (other.gameObject.CompareTag("Cam1"))
        {
            rotateLight.enabled = false;
        }
    }

    public void Check_Floor()
    {
        // Only on floor 5, rescales entry 1 of the pool's soward array; other floors leave it
        // unchanged.
        if(myfloor_int == 5)
        {
            ObjectPool.objectPool.soward[1].transform.localScale = new Vector3(0.31319f, 0.45328f, 0.45328f);
        }
    }
    /// <summary>
    /// Re-applies target height 14.17 ten times at 0.05 s steps, about 0.5 s, overriding other
    /// writes to the target during that time.
    /// </summary>
    IEnumerator RotateCheck25()
    {
        for(int i=0;i<10; i++)
        {
            camraTracking.targetPosition = new Vector3(0,14.17f,0);
            yield return YieldInstructionCache.WaitForSeconds(0.05f);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Cam1"))
        {
            // 해당 맵에서 카드 획득
            followPlayer.StartCoroutine("ParticleStart3");

            // The clear animation runs on every Cam1 entry, before the branch below.
            StartCoroutine(ZoomIn());

            // 다음 층으로 이동
            if (LevelMove.challenge_check == true && myFloor == 11 && (myfloor_int == 11 || myfloor_int == 21 || myfloor_int == 31 || myfloor_int == 41 || myfloor_int == 51 || myfloor_int == 61 || myfloor_int == 71 || myfloor_int == 81 || myfloor_int == 91 || myfloor_int == 101))
            {
                // In challenge mode, on map floor 11 with the counter at 11, 21 and so on up to
                // 101, the run ends here: the popup shows and the timer stops, with no camera
                // turn.
                clearPopup.SetActive(true);
                stage_Quest_Achivement.item.timer.End_update();
            }
            else
            {
                // Outside challenge mode the floor counter and coin reward advance; on other
                // challenge floors the turn still happens, but without them.
                if (LevelMove.challenge_check == false)
                {
                    stage_Quest_Achivement.item.Increase_Floor();
                    stage_Quest_Achivement.item.Story_Floor_Coin();
                }

                // Re-arms the Stop volume for the new floor.
                stop_Check = false;
                // Only the first wall's active state is tested, and all walls are hidden together.
                if (failwall[0].gameObject.activeInHierarchy == true)
                {
                    for (int i = 0; i < failwall.Length; ++i)
                    {
                        failwall[i].SetActive(false);
                    }
                }
                deathCam.PoisonImage.SetActive(false);
                rendererColor.material.color = Color.white;
                deathCam.poisonCheck = false;
                if (setting.SfxSetting() == 0)
                {
                    audioSource.Play();
                }
                // The camera turns 90 degrees about y; rotateCheck starts the fixed walk in
                // Update, and RotateCheck2 zooms out and back.
                camraTracking.transform.Rotate(0, -90, 0);
                rotateCheck = true;

                StartCoroutine(RotateCheck());
                StartCoroutine(RotateCheck2());
                horizontalCamera = false;
                camraTracking.smoothTime = 1;
                // On map floor 2 below y 15.60579 the target height is set to 14.17 and held by
                // RotateCheck25; otherwise it rises by 9.03 for directions 1 and 4, or by 10.5 for
                // the others.
                if(myFloor == 2)
                {
                    if(transform.position.y < 15.60579f)
                    {
                        camraTracking.targetPosition = new Vector3(0, 14.17f, 0);
                        StartCoroutine(RotateCheck25());
                    }
                    else
                    {
                        if(direction == 1 || direction == 4)
                        {
                            camraTracking.targetPosition.y += 9.03f;
                        }
                        else
                        {
                            camraTracking.targetPosition.y += 10.5f;
                        }
                    }
                }
                else
                {
                    if (direction == 1 || direction == 4)
                    {
                        camraTracking.targetPosition.y += 9.03f;
                    }
                    else
                    {
                        camraTracking.targetPosition.y += 10.5f;
                    }
                }

                if (direction == 1 || direction == 3)
                {
                    rotateLight.enabled = true;
                }
            }
        }

        if (other.CompareTag("LadderTop"))
        {
            ladderTopCheck = true;
        }

        // A fail volume calls UpdateHp with fail_check set, which bypasses both armor and shield.
        if (other.CompareTag("fail"))
        {
            fail_check = true;
            UpdateHp();
        }

        // 캐릭터가 무적상태가 아닐 경우
        if (check == false)
        {
            // 만약 캐릭터가 가운데에 닫을 경우
            if (other.CompareTag("TopToBottom"))
            {
                // TopToBottom knockback is straight up, with an upward speed of 2, and always ends
                // climbing.
                moveDamg = new Vector3(0, 1, 0);
                
                damgeCheck = true;
                StartCoroutine(FadeWait());
                ladderCheck = false;
                verticalVelocity = 2;
                gravity = 35.0f;
                check = true;
                UpdateHp();
            }
        }

        if (other.CompareTag("Stop") && stop_Check == false)
        {
            // Ends the automatic walk; stop_Check blocks further Stop entries until the next Cam1
            // resets it.
            rotateCheck = false;
            StartCoroutine(RotateCheck3());
            stop_Check = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(damgeCheck == true)
        {
            // The knockback push stops once FadeWait has set check5.
            if(check5 == false)
            {
                transform.Translate(moveDamg * 7 * Time.deltaTime);
            }            
        }

        
        // Past a fall speed of 20, gravity drops to 2, so at -21 the speed grows by 2 per second
        // instead of 35.
        if (verticalVelocity < -20f)
        {
            gravity = 2f;
        }
        else
        {
            gravity = 35.0f;
        }

        // On the ground a small downward speed keeps the controller pressed to the floor so
        // isGrounded stays true; this is skipped in Down volumes and during the automatic walk.
        if (controller.isGrounded == true && DownCheck == false && rotateCheck == false)
        {
            verticalVelocity = -gravity * Time.deltaTime;

            if (j == true && ladderCheck == false)
            {

                if (j == true && ladderCheck == false && ladderJumpCheck == false)
                {
                    // A ground jump arms the 0.1 s lock so a held jump is not applied again on the
                    // next grounded frame.
                    ladderJumpCheck = true;
                    StartCoroutine(LadderJumpCheck2());
                    verticalVelocity = jumpForce;
                    if (setting.SfxSetting() == 0 && quest_Check == false)
                    {
                        jumpSound.Play();
                    }
                }
            }
        }

        else if (DownCheck == false && ladderCheck == false)
        {
            // In the air, gravity integrates only off the ladder; climbing keeps the value
            // OnTriggerStay set.
            verticalVelocity -= gravity * Time.deltaTime;
        }

        // Inside a Down volume the grounded branch never ran, so gravity always integrates here
        // unless a jump sets 11 under the 0.4 s lock.
        if (DownCheck == true)
        {
            if (j == true && ladderJumpCheck == false)
            {
                verticalVelocity = 11;
                ladderJumpCheck = true;
                StartCoroutine(LadderJumpCheck());
                if (setting.SfxSetting() == 0 && quest_Check == false)
                {
                    jumpSound.Play();
                }
            }
            else
            {
                verticalVelocity -= gravity * Time.deltaTime;
            }
        }

        // Being airborne for any frame arms the landing particle; the next grounded frame moves it
        // to the player, plays it once and disarms it.
        if (controller.isGrounded == false)
        {
            groundCheck = true;
        }

        if (controller.isGrounded == true && groundCheck == true)
        {
            // 착지하면 파티클 실행.
            send_parical.gameObject.transform.position = transform.position;
            send_parical.Play();
            groundCheck = false;
        }

        Vector3 move = Vector3.zero;
        switch (direction)
        {
            case 1: // 앞
                move.x = h * playerSpeed;
                break;
            case 2: // 뒤
                move.z = h * playerSpeed;
                break;
            case 3: // 왼쪽
                move.x = h * -playerSpeed;
                break;
            case 4: // 오른쪽
                move.z = h * -playerSpeed;
                break;
        }
        move.y = verticalVelocity;

        // During the automatic walk while alive, input and verticalVelocity are ignored: the
        // player moves 3 units per second along the facing axis and 10 down, so direction 2 gives
        // (0, -10, 3).
        if (rotateCheck == true && playerHp > 0)
        {
            switch (direction)
            {
                case 1: // 앞
                    Vector3 U = new Vector3(3, -10, 0);
                    controller.Move(U * Time.deltaTime);
                    break;
                case 2: // 뒤
                    Vector3 U2 = new Vector3(0, -10, 3);
                    controller.Move(U2 * Time.deltaTime);
                    break;
                case 3: // 왼쪽
                    Vector3 U3 = new Vector3(-3, -10, 0);
                    controller.Move(U3 * Time.deltaTime);
                    break;
                case 4: // 오른쪽
                    Vector3 U4 = new Vector3(0, -10, -3);
                    controller.Move(U4 * Time.deltaTime);
                    break;
            }
        }
        else
        {
            // On a ladder no Move happens here, because OnTriggerStay does the climbing; during
            // input locks only the vertical part is applied.
            if (ladderCheck == false)
            {
                if(quest_Check == true)
                {
                    move = new Vector3(0, verticalVelocity, 0);
                }
                // 이동
                controller.Move(move * Time.deltaTime);
            }
        }
        
    }
}

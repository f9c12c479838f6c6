/*
 * Reuses one fixed set of pre-built obstacle objects from floor to floor instead of creating new
 * ones, treating the first N entries of each obstacle array as the live slots for the current
 * floor. Next is the entry point, called once from Start and again for each new floor:
 * Initialization_Count zeroes the per-floor counts and resets shared objects, a switch picks the
 * layout method for player.myfloor_int, and floor_1 is turned another 90 degrees. Next_Floor reads
 * the counts, parents the first N of each type under floor_1, then SetActive_Child releases the
 * surplus left from the previous floor and activates everything under floor_1. The s_ counts,
 * check, check2, ch and s_ro carry state from one Next call into the next. On every fifth floor a
 * fail wall and a copy of one yellow_Folder entry are set up and then undone at the start of the
 * following call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DragonBones;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start before the first Next call, because Initialization_Count reaches
    /// brick_Folder through this static reference.
    /// </summary>
    public static ObjectPool objectPool;
    public Player player;

    public GameObject floor_1;
    public GameObject floor_2;
    public GameObject alphaWall;
    public GameObject red_Bird;
    public GameObject yellow_Bird;
    public GameObject blue_Bird;
    public GameObject cube;

    /// <summary>
    /// For every obstacle array below, indices 0 to count-1 are the live slots for the current
    /// floor and the rest stay in their folders; a count larger than the array length makes the
    /// SetParent loops throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] sand;
    public GameObject[] n_brick;
    public GameObject[] f_brick;
    public GameObject[] upDown;
    public GameObject[] soward;
    public GameObject[] posion;
    public GameObject[] ladder;
    public GameObject[] wood;
    public GameObject[] cannon;
    public GameObject[] sphere;
    public GameObject[] button;
    public GameObject[] turning_block;
    public GameObject[] quest_block;
    public GameObject[] spear;
    public GameObject[] shuriken;
    public GameObject[] rotate_brick;

    public GameObject brick_Folder; //벽돌 
    public GameObject ladder_Folder; //사다리
    public GameObject posion_Folder; //독
    public GameObject bird_Floder;  //새
    public GameObject soward_Folder; //검
    public GameObject wood_Folder; //나무
    public GameObject cannon_Folder; //대포
    public GameObject sphere_Folder; //구
    public GameObject spear_Folder; //창
    /// <summary>
    /// Indices 0-3 are picked by ch from player.direction; index 4 is moved onto the picked entry's
    /// position while that entry is hidden.
    /// </summary>
    public GameObject[] yellow_Folder;

    /// <summary>
    /// Indexed in step with upDown by Updown_SetParent and reset by index in Initialization_Count
    /// and SetActive_Child.
    /// </summary>
    public Up[] up;
    /// <summary>
    /// Indexed with the shuriken loop's index in Initialization_Count, so it needs at least as many
    /// entries as shuriken.
    /// </summary>
    public RepeatMovement[] repeatMovements;
    public SpearControl[] spearControls;
    public WoodSpawn[] woodSpawn;
    /// <summary>
    /// Only index 0 is used, as the wall attached on floors that are multiples of 5.
    /// </summary>
    public GameObject[] failwall;

    public GameObject[] tutorial_box;
    public Tutorial_Stage1 tutorial_Stage1;

    public Item item;

    /// <summary>
    /// Counts for the floor being built; zeroed by each Initialization_Count and read by Next_Floor
    /// and SetActive_Child.
    /// </summary>
    ObscuredInt n_brick_count = 0, f_brick_count = 0,  updown_count = 0, ladder_count = 0, soward_count = 0, posion_count = 0, wood_count = 0, 
 cannon_count = 0, sphere_count= 0, button_count = 0, turning_block_count = 0, quest_block_count = 0, spear_count = 0, shuriken_count = 0, rotate_brick_count = 0;

    /// <summary>
    /// Counts of the floor that was built last; SetActive_Child releases slots from the new count
    /// up to these and then overwrites them. Initialization_Count never resets them, so that
    /// release still works.
    /// </summary>
    ObscuredInt s_n_brick_count = 0, s_f_brick_count = 0, s_updown_count = 0, s_ladder_count = 0, s_soward_count = 0, s_posion_count = 0, s_wood_count = 0,
s_cannon_count = 0, s_sphere_count = 0, s_button_count = 0, s_turning_block_count = 0, s_quest_block_count = 0, s_spear_count = 0, s_shuriken_count = 0, s_rotate_brick_count = 0;

    /// <summary>
    /// Index into yellow_Folder chosen from player.direction; kept so the next Next call can show
    /// that entry again.
    /// </summary>
    ObscuredInt ch;
    /// <summary>
    /// check is set on multiples of 5 and check2 on multiples of 10; both are used and cleared at
    /// the start of the next Next call.
    /// </summary>
    ObscuredBool check,check2;

    /// <summary>
    /// Absolute Y angle of floor_1, lowered by 90 on each call after the first (0, -90, -180, -270,
    /// -360 ...) and never reset.
    /// </summary>
    ObscuredInt s_ro = 0;
    public GameObject star;
    public Quest_Stage quest_Stage;

    public UI ui;

    public void Initialization_Count() //층마다 초기화 해야할것들
    {
        // From floor 4 up the sand and cube are sent back to brick_Folder every floor; floor 3
        // does the same from Next after its layout.
        if (player.myfloor_int > 3)
        {
            Sand_SetParent2();
        }
        player.shield_check = false;
        player.super_Armor_check = false;
        // Zeroing these while leaving the s_ counts alone is what lets SetActive_Child tell which
        // slots the previous floor used.
        n_brick_count = 0; f_brick_count = 0; updown_count = 0; ladder_count = 0; soward_count = 0; posion_count = 0; wood_count = 0;
        cannon_count = 0; sphere_count = 0; button_count = 0; turning_block_count = 0; quest_block_count = 0; spear_count = 0; shuriken_count = 0; rotate_brick_count = 0; //바닥에 놓을 개수
        alphaWall.SetActive(false);
        alphaWall.transform.SetParent(objectPool.brick_Folder.transform);
        blue_Bird.transform.SetParent(bird_Floder.transform);
        yellow_Bird.transform.SetParent(bird_Floder.transform);
        red_Bird.transform.SetParent(bird_Floder.transform);
        blue_Bird.SetActive(false);
        yellow_Bird.SetActive(false);
        red_Bird.SetActive(false);

        // Reused objects get a known orientation back, whatever floor they were last placed on.
        for (int i = 0; i < soward.Length; i++)
        {
            soward[i].transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        for (int i = 0; i < posion.Length; i++)
        {
            posion[i].transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        for (int i = 0; i < up.Length; i++)
        {
            up[i].downCheck = false;
            up[i].limit = 8;
        }
        for (int i = 0; i < cannon.Length; i++)
        {
            // Cannons go back to a fixed small X tilt instead of the identity rotation used for
            // the other types.
            cannon[i].transform.rotation = Quaternion.Euler(0.421f, 0, 0); //회전초기화
        }
        for (int i = 0; i < spear.Length; i++) 
        {
            spear[i].transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        // Spears are switched off here; on floors above 30 the Spear coroutine started at the end
        // of Next switches them on again 0.2 seconds later.
        for (int i = 0; i < spearControls.Length; i++)
        {
            spearControls[i].time = 0;
            spearControls[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < shuriken.Length; i++)
        {
            shuriken[i].transform.rotation = Quaternion.Euler(0, 0, 0);
            // Each shuriken's paired RepeatMovement gets its travel range back to -8.5 to 8.5.
            repeatMovements[i].left_Limit = -8.5f;
            repeatMovements[i].right_Limit = 8.5f;
        }
        //star
        star.SetActive(false);
        star.transform.SetParent(brick_Folder.transform);

        // On floors that are multiples of 10 the spheres' rigidbodies become kinematic, so physics
        // no longer moves them.
        if (player.myfloor_int % 10 == 0)
        {
            for (int i = 0; i < sphere.Length; i++)
            {
                sphere[i].GetComponent<Rigidbody>().isKinematic = true;
            }
        }
    }
    /// <summary>
    /// Setting the static reference must come before Next, since Next runs Initialization_Count,
    /// which reads it.
    /// </summary>
    void Start()
    {
        objectPool = this;
        Next(); //게임 시작시 1층이 나옴
    }

    /// <summary>
    /// This and the following SetParent helpers all attach indices 0 to count-1 of one array to
    /// floor_1; they do not activate anything, which is left to SetActive_Child.
    /// </summary>
    void N_brick_SetParent(int n_brick_count) //설치할 벽돌개수(맵마다 다름)
    {
        for (int i = 0; i < n_brick_count; i++)
        {
            n_brick[i].transform.SetParent(floor_1.transform);
        }
    }
    void F_brick_SetParent(int f_brick_count) //설치할 각벽돌개수(맵마다 다름)
    {
        for (int i = 0; i < f_brick_count; i++)
        {
            f_brick[i].transform.SetParent(floor_1.transform);
        }
    }
    void Soward_SetParent(int soward_count) //설치할 개수
    {
        for (int i = 0; i < soward_count; i++)
        {
            soward[i].transform.SetParent(floor_1.transform);
        }
    }
    void Posion_SetParent(int posion_count) //설치할 개수
    {
        for (int i = 0; i < posion_count; i++)
        {
            posion[i].transform.SetParent(floor_1.transform);
        }
    }
    void Ladder_SetParent(int ladder_count) //설치할 개수
    {
        for (int i = 0; i < ladder_count; i++)
        {   
            ladder[i].transform.SetParent(floor_1.transform);
        }
    }
    /// <summary>
    /// Besides attaching the platform, it clears the check flag on the Up component at the same
    /// index.
    /// </summary>
    void Updown_SetParent(int updown_count) //설치할 개수
    {
        for (int i = 0; i < updown_count; i++)
        {
            upDown[i].transform.SetParent(floor_1.transform);
            up[i].check = false;
        }
    }

    void Wood_SetParent(int wood_count) //설치할 개수
    {
        for (int i = 0; i < wood_count; i++)
        {
            wood[i].transform.SetParent(floor_1.transform);
        }
    }

    void Cannon_SetParent(int cannon_count) //설치할 개수
    {
        for (int i = 0; i < cannon_count; i++)
        {
            cannon[i].transform.SetParent(floor_1.transform);
        }
    }

    void Sphere_SetParent(int sphere_count) //설치할 개수
    {
        for (int i = 0; i < sphere_count; i++)
        {
            sphere[i].transform.SetParent(floor_1.transform);
        }
    }

    void Button_SetParent(int button_count) //설치할 개수
    {
        for (int i = 0; i < button_count; i++)
        {
            button[i].transform.SetParent(floor_1.transform);
           
        }
    }

    void Turning_block_SetParent(int turning_block_count) //설치할 개수
    {
        for (int i = 0; i < turning_block_count; i++)
        {
            turning_block[i].transform.SetParent(floor_1.transform);
        }
    }

    void Quest_block_SetParent(int quest_block_count) //설치할 개수
    {
        for (int i = 0; i < quest_block_count; i++)
        {
            quest_block[i].transform.SetParent(floor_1.transform);
        }
    }

    void Spear_SetParent(int spear_count) //설치할 개수
    {
        for (int i = 0; i < spear_count; i++)
        {
            spear[i].transform.SetParent(floor_1.transform);
        }
    }

    void Shuriken_SetParent(int shuriken_count) //설치할 개수
    {
        for (int i = 0; i < shuriken_count; i++)
        {
            shuriken[i].transform.SetParent(floor_1.transform);
        }
    }

    void Rotate_brick_SetParent(int rotate_brick_count) //설치할 개수
    {
        for (int i = 0; i < rotate_brick_count; i++)
        {
            rotate_brick[i].transform.SetParent(floor_1.transform);
        }
    }

    /// <summary>
    /// For each type the loop runs previous count minus current count times, releasing the slots
    /// this floor no longer uses; for example 12 bricks last floor and 8 now sends indices 8 to 11
    /// to brick_Folder and hides them. When the new count is equal or larger the loop does not run,
    /// and the extra slots are switched on by the floor_1 loop below.
    /// </summary>
    void SetActive_Child() //비활성화 해줄 오브젝트들 
    {

        // Wood spawned by the WoodSpawn components is hidden, so none stays over from the previous
        // floor.
        for (int i = 0; i < woodSpawn.Length; i++)
        {
            woodSpawn[i].wood.gameObject.SetActive(false);
        }

        for (int i = 0;i < up.Length; i++)
        {
            up[i].playerExit = false;
        }

        for (int i = 0; i < s_n_brick_count - n_brick_count; i++)
        {
            n_brick[n_brick_count + i].transform.SetParent(brick_Folder.transform);
            n_brick[n_brick_count + i].SetActive(false);
        }
        for (int i = 0; i < s_f_brick_count - f_brick_count; i++)
        {
            f_brick[f_brick_count + i].transform.SetParent(brick_Folder.transform);
            f_brick[f_brick_count + i].SetActive(false);
        }
        for (int i = 0; i < s_updown_count - updown_count; i++)
        {
            upDown[updown_count + i].transform.SetParent(brick_Folder.transform);
            upDown[updown_count + i].SetActive(false);
        }

        for (int i = 0; i < s_ladder_count- ladder_count; i++)
        {
            ladder[ladder_count + i].transform.SetParent(ladder_Folder.transform);
            ladder[ladder_count + i].SetActive(false);
        }
        for (int i = 0; i < s_soward_count - soward_count; i++)
        {
            soward[soward_count + i].transform.SetParent(soward_Folder.transform);
            soward[soward_count + i].SetActive(false);
        }
        for (int i = 0; i < s_posion_count - posion_count; i++)
        {
            posion[posion_count + i].transform.SetParent(posion_Folder.transform);
            posion[posion_count + i].SetActive(false);
        }
        for (int i = 0; i < s_wood_count - wood_count; i++)
        {
            wood[wood_count + i].transform.SetParent(wood_Folder.transform);
            wood[wood_count + i].SetActive(false);
        }
        for (int i = 0; i < s_cannon_count - cannon_count; i++)
        {
            cannon[cannon_count + i].transform.SetParent(cannon_Folder.transform);
            cannon[cannon_count + i].SetActive(false);
        }
        for (int i = 0; i < s_sphere_count - sphere_count; i++)
        {
            sphere[sphere_count + i].transform.SetParent(sphere_Folder.transform);
            sphere[sphere_count + i].SetActive(false);
        }
        for (int i = 0; i < s_button_count - button_count; i++)
        {
            button[button_count + i].transform.SetParent(sphere_Folder.transform);
            button[button_count + i].SetActive(false);
        }
        for (int i = 0; i < s_turning_block_count - turning_block_count; i++)
        {
            turning_block[turning_block_count + i].transform.SetParent(brick_Folder.transform);
            turning_block[turning_block_count + i].SetActive(false);
        }
        for (int i = 0; i < s_quest_block_count - quest_block_count; i++)
        {
            quest_block[quest_block_count + i].transform.SetParent(brick_Folder.transform);
            quest_block[quest_block_count + i].SetActive(false);
        }
        for (int i = 0; i < s_spear_count - spear_count; i++)
        {
            spear[spear_count + i].transform.SetParent(spear_Folder.transform);
            spear[spear_count + i].SetActive(false);
        }
        for (int i = 0; i < s_shuriken_count - shuriken_count; i++)
        {
            shuriken[shuriken_count + i].transform.SetParent(spear_Folder.transform);
            shuriken[shuriken_count + i].SetActive(false);
        }
        for (int i = 0; i < s_rotate_brick_count - rotate_brick_count; i++)
        {
            rotate_brick[rotate_brick_count + i].transform.SetParent(spear_Folder.transform);
            rotate_brick[rotate_brick_count + i].SetActive(false);
        }
        // Activates every child of floor_1, including newly attached slots, sand, the star or the
        // fail wall if they were attached; it must run after the SetParent calls.
        for (int i = 0;i < floor_1.transform.childCount; i++)
        {
            floor_1.transform.GetChild(i).gameObject.SetActive(true);
        }

        // The current counts become the previous counts only after the release loops, which still
        // need the old values.
        s_n_brick_count = n_brick_count;
        s_f_brick_count = f_brick_count;
        s_updown_count = updown_count;
        s_ladder_count = ladder_count;
        s_soward_count = soward_count;
        s_posion_count = posion_count;
        s_wood_count = wood_count;
        s_cannon_count = cannon_count;
        s_sphere_count = sphere_count;
        s_button_count = button_count;
        s_turning_block_count = turning_block_count;
        s_quest_block_count = quest_block_count;
        s_spear_count = spear_count;
        s_shuriken_count = shuriken_count;
        s_rotate_brick_count = rotate_brick_count;
    }
    /// <summary>
    /// Attaching must happen before SetActive_Child, because its activation loop only reaches
    /// objects already under floor_1.
    /// </summary>
    void Next_Floor()
    {
        
        N_brick_SetParent(n_brick_count); //가질 부모설정
        F_brick_SetParent(f_brick_count);
        Updown_SetParent(updown_count);
        Ladder_SetParent(ladder_count);
        Soward_SetParent(soward_count);
        Posion_SetParent(posion_count);
        Wood_SetParent(wood_count);
        Cannon_SetParent(cannon_count);
        Sphere_SetParent(sphere_count);
        Button_SetParent(button_count);
        Turning_block_SetParent(turning_block_count);
        Quest_block_SetParent(quest_block_count);
        Spear_SetParent(spear_count);
        Shuriken_SetParent(shuriken_count);
        Rotate_brick_SetParent(rotate_brick_count);
        SetActive_Child();

    }

    public void Next() //다음층(콜라이더에서)
    {
        
        // Runs before the layout switch, so whatever layout method is chosen starts from zero
        // counts.
        Initialization_Count(); //층 바뀔때마다 벽돌갯수 초기화 
        // check means the last call was on a multiple of 5: the fail wall goes back to
        // brick_Folder, the hidden yellow entry is shown again, and floor_1 is raised 9.77 with a
        // Wall_Up call.
        if (check)
        {
            failwall[0].transform.SetParent(brick_Folder.transform);
            yellow_Folder[ch].SetActive(true);
            floor_1.transform.Translate(new Vector3(0, 9.77f, 0));
            check = false;
            player.Wall_Up();

            // After a multiple of 10 the raise and Wall_Up happen twice, lifting floor_1 by 19.54
            // in total, and the wall's stay_check is cleared.
            if (check2)
            {
                player.Wall_Up();
                floor_1.transform.Translate(new Vector3(0, 9.77f, 0));
                failwall[0].GetComponent<FailWall>().stay_check = false;
                check2 = false;
            }


        }

        // Floors are split at 31 into two switches; a floor number that matches no case runs no
        // layout, but the rotation and later steps still apply.
        if (player.myfloor_int < 31)
        {
            switch (player.myfloor_int)
            {
                // Floors 1 and 2 attach the sand before their layout; floor 3 runs its layout
                // first and then detaches the sand.
                case 1:  //1층, Floor_1()은 맵에 배치되는 벽돌수(이동수) 
                    Sand_SetParent();
                    Floor_1(); break;
                case 2: //2층,Floor_2()은 맵에 배치되는 벽돌수(이동수) 
                    Sand_SetParent();
                    Floor_2(); break;
                case 3: //3층,Floor_3()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_3();
                    Sand_SetParent2();
                    break;
                case 4: //4층,Floor_4()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_4(); break;
                case 5: //5층,Floor_5()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_5(); break;
                case 6: //6층,Floor_6()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_6(); break;
                case 7://7층,Floor_7()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_7(); break;
                case 8: //8층,Floor_8()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_8(); break;
                case 9: //9층,Floor_9()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_9(); break;
                case 10://10층,Floor_10()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_10(); break;
                case 11://11층,Floor_11()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_11(); break;
                case 12://12층,Floor_12()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_12(); break;
                case 13://13층,Floor_13()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_13(); break;
                case 14://14층,Floor_14()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_14(); break;
                case 15://15층,Floor_15()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_15(); break;
                case 16://16층,Floor_16()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_16(); break;
                case 17://17층,Floor_17()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_17(); break;
                case 18://18층,Floor_18()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_18(); break;
                case 19://19층,Floor_19()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_19(); break;
                case 20://20층,Floor_20()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_20(); break;
                case 21://21층,Floor_21()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_21(); break;
                case 22://22층,Floor_22()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_22(); break;
                case 23://23층,Floor_23()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_23(); break;
                case 24://24층,Floor_24()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_24(); break;
                case 25://25층,Floor_25()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_25(); break;
                case 26://26층,Floor_26()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_26(); break;
                case 27://27층,Floor_27()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_27(); break;
                case 28://28층,Floor_28()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_28(); break;
                case 29://29층,Floor_29()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_29(); break;
                case 30://30층,Floor_30()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_30(); break;
            }
        }
        else
        {
            switch (player.myfloor_int)
            {
                case 31://31층,Floor_31()은 맵에 배치되는 벽돌수(이동수) 
                     Floor_31(); break;
                case 32://32층,Floor_32()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_32(); break;
                case 33://33층,Floor_33()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_33(); break;
                case 34://34층,Floor_34()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_34(); break;
                case 35://35층,Floor_35()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_35(); break;
                case 36://36층,Floor_36()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_36(); break;
                case 37://37층,Floor_37()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_37(); break;
                case 38://38층,Floor_38()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_38(); break;
                case 39://39층,Floor_39()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_39(); break;
                case 40://40층,Floor_40()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_40(); break;
                case 41://41층,Floor_41()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_41(); break;
                case 42://42층,Floor_42()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_42(); break;
                case 43://43층,Floor_43()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_43(); break;
                case 44://44층,Floor_44()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_44(); break;
                case 45://45층,Floor_45()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_45(); break;
                case 46://46층,Floor_46()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_46(); break;
                case 47://47층,Floor_47()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_47(); break;
                case 48://48층,Floor_48()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_48(); break;
                case 49://49층,Floor_49()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_49(); break;
                case 50://50층,Floor_50()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_50(); break;
                case 51://51층,Floor_51()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_51(); break;
                case 52://52층,Floor_52()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_52(); break;
                case 53://53층,Floor_53()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_53(); break;
                case 54://54층,Floor_54()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_54(); break;
                case 55://55층,Floor_55()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_55(); break;
                case 56://56층,Floor_56()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_56(); break;
                case 57://57층,Floor_57()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_57(); break;
                case 58://58층,Floor_58()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_58(); break;
                case 59://59층,Floor_59()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_59(); break;
                case 60:  //60층,Floor_60()은 맵에 배치되는 벽돌수(이동수) 
                    Floor_60(); break;
                // Floor 61 reuses the floor 60 layout; the story ends there with the FadeIn3 coroutine on the UI,
                // a challenge (51-60) at its clear popup.
                case 61:
                    Floor_60();
                    if (!LevelMove.challenge_check) ui.StartCoroutine("FadeIn3"); break;
            }
        }

        // Every call made when player.myFloor is not 1 turns floor_1 another -90 degrees about Y
        // from the running total in s_ro.
        if (player.myFloor != 1)
        {
            s_ro -= 90;
            floor_1.transform.rotation = Quaternion.Euler(0, s_ro, 0);
        }

        // On multiples of 5 the fail wall is scheduled and check is set, so the next Next call
        // undoes this setup.
        if (player.myfloor_int % 5 == 0) //5층 단위로 playerbird랑 failwall
        {
            
            StartCoroutine(Set_failwall());
            check = true;
            ch = 0;
            int rotate = 0;
            // Directions 1 to 4 map to (ch, yaw) pairs; for example direction 3 gives ch 1 and yaw
            // -90. Any other value keeps ch 0 and yaw 0.
            switch (player.direction)
            {
                case 1:
                    ch = 3; rotate = 90; break;
                case 2:
                    ch = 0; rotate = 0; break;
                case 3:
                    ch = 1; rotate = -90; break;
                case 4:
                    ch = 2; rotate = -180; break;
            }
            // yellow_Folder[4] copies the chosen entry's local position and takes its yaw from
            // rotate.
            yellow_Folder[4].transform.localPosition = new Vector3(yellow_Folder[ch].transform.localPosition.x, yellow_Folder[ch].transform.localPosition.y, yellow_Folder[ch].transform.localPosition.z);
            yellow_Folder[4].transform.rotation = Quaternion.Euler(yellow_Folder[ch].transform.localRotation.x, rotate, yellow_Folder[ch].transform.localRotation.z);

            // The copy is shown and the chosen entry hidden; the check branch at the start of the
            // next call shows that entry again.
            yellow_Folder[4].SetActive(true);
            yellow_Folder[ch].SetActive(false);

            // On multiples of 10 the wall's stay_check and check2 are set, and entries 0 to 3 get
            // an extra lift, so they rise twice on floor 10 and once on floor 5.
            if (player.myfloor_int % 10 == 0) //10층 단위로 failwall
            {
                
                failwall[0].GetComponent<FailWall>().stay_check = true;
                check2 = true;

                yellow_Folder[0].transform.localPosition = new Vector3(yellow_Folder[0].transform.localPosition.x, yellow_Folder[0].transform.localPosition.y + 4.836629f, yellow_Folder[0].transform.localPosition.z);
                yellow_Folder[1].transform.localPosition = new Vector3(yellow_Folder[1].transform.localPosition.x, yellow_Folder[1].transform.localPosition.y + 4.836629f, yellow_Folder[1].transform.localPosition.z);
                yellow_Folder[2].transform.localPosition = new Vector3(yellow_Folder[2].transform.localPosition.x, yellow_Folder[2].transform.localPosition.y + 4.836629f, yellow_Folder[2].transform.localPosition.z);
                yellow_Folder[3].transform.localPosition = new Vector3(yellow_Folder[3].transform.localPosition.x, yellow_Folder[3].transform.localPosition.y + 4.836629f, yellow_Folder[3].transform.localPosition.z);
            }
            // Every multiple of 5 lifts entries 0 to 3 by the same fixed step on their local Y.
            yellow_Folder[0].transform.localPosition = new Vector3(yellow_Folder[0].transform.localPosition.x, yellow_Folder[0].transform.localPosition.y + 4.836629f, yellow_Folder[0].transform.localPosition.z);
            yellow_Folder[1].transform.localPosition = new Vector3(yellow_Folder[1].transform.localPosition.x, yellow_Folder[1].transform.localPosition.y + 4.836629f, yellow_Folder[1].transform.localPosition.z);
            yellow_Folder[2].transform.localPosition = new Vector3(yellow_Folder[2].transform.localPosition.x, yellow_Folder[2].transform.localPosition.y + 4.836629f, yellow_Folder[2].transform.localPosition.z);
            yellow_Folder[3].transform.localPosition = new Vector3(yellow_Folder[3].transform.localPosition.x, yellow_Folder[3].transform.localPosition.y + 4.836629f, yellow_Folder[3].transform.localPosition.z);

        }
        else
        {
            // On all other floors the copy is hidden.
            yellow_Folder[4].SetActive(false);
        }

        // Spears are only switched back on above floor 30; at or below it they stay off after
        // Initialization_Count.
        if (player.myfloor_int > 30)
        {
            StartCoroutine(Spear());
        }
    }

    /// <summary>
    /// Waits 0.2 seconds through a cached WaitForSeconds, then activates every SpearControl that
    /// Initialization_Count switched off.
    /// </summary>
    IEnumerator Spear()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);

        for (int i = 0; i < spearControls.Length; i++)
        {
            spearControls[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Waits 5 seconds unless player.myFloor is 1, then attaches the wall to floor_1 at local
    /// height 14.36 and activates it, so it follows floor_1's later moves and rotations.
    /// </summary>
    IEnumerator Set_failwall() //5층단위로 나오는 failwall
    {
        if (player.myFloor != 1)
        {
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(5);
        }
        failwall[0].transform.SetParent(floor_1.transform);
        failwall[0].transform.localPosition = new Vector3(0, 14.36f, 0);
        failwall[0].SetActive(true);
        

        yield return null;
    }

    /// <summary>
    /// Random.Range with integer bounds excludes the maximum, so i is 1 or 2 and the star is
    /// attached to floor_1 half the time; activation comes from SetActive_Child's floor_1 loop if
    /// that runs afterward.
    /// </summary>
    void Set_Star()
    {
        ObscuredInt i = UnityEngine.Random.Range(1, 3);
        if (i == 1)
        {
            star.transform.SetParent(floor_1.transform);
            star.transform.localScale = new Vector3(0.46931f, 0.46931f, 0.46931f);

        }
    }

    /// <summary>
    /// Attaches every sand object to floor_1; they are switched on by the floor_1 loop in
    /// SetActive_Child.
    /// </summary>
    void Sand_SetParent()
    {
        for (int i =0; i < sand.Length;i++)
        {
            sand[i].transform.SetParent(floor_1.transform);
        }
    }

    /// <summary>
    /// Hides every sand object and the cube and returns them to brick_Folder; called from
    /// Initialization_Count above floor 3 and from Next on floor 3.
    /// </summary>
    public void Sand_SetParent2()
    {
        for (int i = 0; i < sand.Length; i++)
        {
            sand[i].SetActive(false);
            cube.SetActive(false);
            cube.transform.SetParent(brick_Folder.transform);
            sand[i].transform.SetParent(brick_Folder.transform);
        }
        
    }
}

/*
 * Shows how far a player has got through ten stages of ten floors each, using a server table held
 * by main_Server_Chr_Select. Start reads the current floor from row 0 of that table and turns it
 * into a count of passed stages. It then calls the matching StageN_On methods, and each of these
 * lights one stage's widgets and places its star icon through Chage_Star. A second pass over the
 * same stages reads each stage's best-time column. A missing column or the value 999999 swaps the
 * star for the lock sprite; any other value is written to that stage's label as a time, using
 * main_Server_Chr_Select.sb2 as scratch space. All of this runs once, in Start, so the table must
 * be loaded before the object starts.
 */
using Ricimi;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds one set of UI references per stage plus shared sprites and colors. No state changes after
/// Start apart from what the StageN_On and Chage_Star methods write into those references.
/// </summary>
public class MainServer_Stage : MonoBehaviour
{
    [HideInInspector] public MainServer_Chr mainServer_Chr;
    /// <summary>
    /// Start reads publicTable_Json and sb2 from this object, so it must be assigned before Start
    /// runs. If it is null, Start throws on its first line and no stage is updated.
    /// </summary>
    [HideInInspector] public Main_Server_Chr_Select main_Server_Chr_Select;

    /// <summary>
    /// This icon gets the star sprite from Stage1_On, and the second pass in Start may then swap it
    /// for the lock sprite.
    /// </summary>
    [HideInInspector] public Image stage1_Icon;
    /// <summary>
    /// This label is only written when stage 1 has a real best time. Otherwise it keeps its scene
    /// text and only its color changes to yellow.
    /// </summary>
    [HideInInspector] public Text stage1_BestTime;
    /// <summary>
    /// These fields are visible in the Inspector, unlike the matching fields of the other stages.
    /// They are only recolored or enabled by Stage1_On.
    /// </summary>
    public Text stage1_floor;
    public Shadow stage1_Start_Shadow;
    public Outline stage1_Floor_Outline;
    public Image stage1_button;
    public Image stage1_Outline;
    public Image stage1_Innder;
    public Text stage1_Start;


    /// <summary>
    /// Each block from stage 2 to stage 10 mirrors the stage 1 fields. A block's references are
    /// touched only when the floor is high enough to reach that stage, so an unassigned reference
    /// throws only for players past that point.
    /// </summary>
    [HideInInspector] public Shadow stage2_Start_Shadow;
    [HideInInspector] public Outline stage2_Floor_Outline;
    [HideInInspector] public Image stage2_button;
    [HideInInspector] public Image stage2_Outline;
    [HideInInspector] public Image stage2_Innder;
    [HideInInspector] public Image stage2_Icon;
    [HideInInspector] public Text stage2_floor;
    [HideInInspector] public Text stage2_Start;
    [HideInInspector] public Text stage2_BestTime;

    [HideInInspector] public Shadow stage3_Start_Shadow;
    [HideInInspector] public Outline stage3_Floor_Outline;
    [HideInInspector] public Image stage3_button;
    [HideInInspector] public Image stage3_Outline;
    [HideInInspector] public Image stage3_Innder;
    [HideInInspector] public Image stage3_Icon;
    [HideInInspector] public Text stage3_floor;
    [HideInInspector] public Text stage3_Start;
    [HideInInspector] public Text stage3_BestTime;

    [HideInInspector] public Shadow stage4_Start_Shadow;
    [HideInInspector] public Outline stage4_Floor_Outline;
    [HideInInspector] public Image stage4_button;
    [HideInInspector] public Image stage4_Outline;
    [HideInInspector] public Image stage4_Innder;
    [HideInInspector] public Image stage4_Icon;
    [HideInInspector] public Text stage4_floor;
    [HideInInspector] public Text stage4_Start;
    [HideInInspector] public Text stage4_BestTime;

    [HideInInspector] public Shadow stage5_Start_Shadow;
    [HideInInspector] public Outline stage5_Floor_Outline;
    [HideInInspector] public Image stage5_button;
    [HideInInspector] public Image stage5_Outline;
    [HideInInspector] public Image stage5_Innder;
    [HideInInspector] public Image stage5_Icon;
    [HideInInspector] public Text stage5_floor;
    [HideInInspector] public Text stage5_Start;
    [HideInInspector] public Text stage5_BestTime;

    [HideInInspector] public Shadow stage6_Start_Shadow;
    [HideInInspector] public Outline stage6_Floor_Outline;
    [HideInInspector] public Image stage6_button;
    [HideInInspector] public Image stage6_Outline;
    [HideInInspector] public Image stage6_Innder;
    [HideInInspector] public Image stage6_Icon;
    [HideInInspector] public Text stage6_floor;
    [HideInInspector] public Text stage6_Start;
    [HideInInspector] public Text stage6_BestTime;

    [HideInInspector] public Shadow stage7_Start_Shadow;
    [HideInInspector] public Outline stage7_Floor_Outline;
    [HideInInspector] public Image stage7_button;
    [HideInInspector] public Image stage7_Outline;
    [HideInInspector] public Image stage7_Innder;
    [HideInInspector] public Image stage7_Icon;
    [HideInInspector] public Text stage7_floor;
    [HideInInspector] public Text stage7_Start;
    [HideInInspector] public Text stage7_BestTime;

    [HideInInspector] public Shadow stage8_Start_Shadow;
    [HideInInspector] public Outline stage8_Floor_Outline;
    [HideInInspector] public Image stage8_button;
    [HideInInspector] public Image stage8_Outline;
    [HideInInspector] public Image stage8_Innder;
    [HideInInspector] public Image stage8_Icon;
    [HideInInspector] public Text stage8_floor;
    [HideInInspector] public Text stage8_Start;
    [HideInInspector] public Text stage8_BestTime;

    [HideInInspector] public Shadow stage9_Start_Shadow;
    [HideInInspector] public Outline stage9_Floor_Outline;
    [HideInInspector] public Image stage9_button;
    [HideInInspector] public Image stage9_Outline;
    [HideInInspector] public Image stage9_Innder;
    [HideInInspector] public Image stage9_Icon;
    [HideInInspector] public Text stage9_floor;
    [HideInInspector] public Text stage9_Start;
    [HideInInspector] public Text stage9_BestTime;

    [HideInInspector] public Shadow stage10_Start_Shadow;
    [HideInInspector] public Outline stage10_Floor_Outline;
    [HideInInspector] public Image stage10_button;
    [HideInInspector] public Image stage10_Outline;
    [HideInInspector] public Image stage10_Innder;
    [HideInInspector] public Image stage10_Icon;
    [HideInInspector] public Text stage10_floor;
    [HideInInspector] public Text stage10_Start;
    [HideInInspector] public Text stage10_BestTime;

    /// <summary>
    /// The lock sprite marks a reached stage with no recorded time. The star sprite is placed by
    /// Chage_Star on every reached stage first.
    /// </summary>
    public Sprite sprites_Lock;
    public Sprite sprites_Star;


    /// <summary>
    /// These are the active colors for the outline and inner panel images. Stages that are not
    /// reached keep whatever colors the scene gives them.
    /// </summary>
    [HideInInspector] public Color color_Outline_On = new Color(0.7645f, 0.7333f, 0.6941f);
    [HideInInspector] public Color color_Innder_On = new Color(0.22745f, 0.2196f, 0.2078f);

    /// <summary>
    /// This yellow is private and used only for the best-time labels of highlighted stages.
    /// </summary>
    Color text_Yellow_On = new Color(1f, 0.8784f, 0.3607f);
    /// <summary>
    /// This white is applied to the icon, the floor text, the start text and the button image of
    /// each highlighted stage.
    /// </summary>
    [HideInInspector] public Color whight = new Color(1f, 1f, 1f);

    /// <summary>
    /// Assigning this Vector2 to localPosition converts it to a Vector3 with z set to 0.
    /// </summary>
    Vector2 star_position = new Vector2(-292f, -121f);
    /// <summary>
    /// This uniform scale is applied to the icon along with the position above, so every star icon
    /// ends up the same size and in the same place relative to its parent.
    /// </summary>
    Vector3 star_Scale = new Vector3(0.6019215f, 0.6019215f, 0.6019215f);

    // Start is called before the first frame update
    void Start()
    {
        // The floor value arrives as a JSON string under "N" in the first row, so it is parsed
        // here. A non-numeric value throws and stops the rest of Start.
        ObscuredInt obscuredStageCount = (ObscuredInt)int.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0]["floor"]["N"].ToString());//현재 층수
        // The count starts at 0, so floors of 10 or less skip both loops below: no stage is
        // highlighted, no lock is set and no time is written.
        ObscuredInt stageCount = (ObscuredInt)0;
        // A stage counts only once the floor is strictly past its last floor. Floors 1–10 give 0,
        // 11–20 give 1, 35 gives 3, and anything above 100 caps at 10.
        if (obscuredStageCount > 10)
        {

            // Each nested test runs only when the one outside it passed, so the deepest test that
            // holds sets the final count.
            stageCount = 1;

            if (obscuredStageCount > 20)
            {
                stageCount = 2;
                if (obscuredStageCount > 30)
                {
                    stageCount = 3;
                    if (obscuredStageCount > 40)
                    {
                        stageCount = 4;
                        if (obscuredStageCount > 50)
                        {
                            stageCount = 5;
                            if (obscuredStageCount > 60)
                            {
                                stageCount = 6;
                                if (obscuredStageCount > 70)
                                {
                                    stageCount = 7;
                                    if (obscuredStageCount > 80)
                                    {
                                        stageCount = 8;
                                        if (obscuredStageCount > 90)
                                        {
                                            stageCount = 9;
                                            if (obscuredStageCount > 100)
                                            {
                                                stageCount = 10;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // This highlights stages 1..stageCount in order. For floor 35 that is stages 1, 2 and 3,
        // and stages 4–10 keep their scene look.
        for (int i = 0; i < stageCount; i++)
        {
            // Since stageCount is at most 10, i never leaves 0 to 9 and every value has a case.
            switch (i)
            {
                case 0:
                    Stage1_On();
                    break;
                case 1:
                    Stage2_On();
                    break;
                case 2:
                    Stage3_On();
                    break;
                case 3:
                    Stage4_On();
                    break;
                case 4:
                    Stage5_On();
                    break;
                case 5:
                    Stage6_On();
                    break;
                case 6:
                    Stage7_On();
                    break;
                case 7:
                    Stage8_On();
                    break;
                case 8:
                    Stage9_On();
                    break;
                case 9:
                    Stage10_On();
                    break;

            }
        }








        //여기서부터 아이콘!!!!


            ObscuredString stage = string.Empty;
            // This is set by the switch at the top of each pass, because j also stays within 0 to
            // 9.
            Text text_stage = null;
            ObscuredInt star_Count = (ObscuredInt)0;


            // This second pass covers the same highlighted stages and decides between a lock and a
            // best time for each. It runs after the first loop, so a lock sprite set here replaces
            // the star that Stage*_On put in.
            for (int j = 0; j < stageCount; j++)
        {

            // This maps the stage index to its table key and best-time label. The keys must match
            // the column names in the public table exactly.
            switch (j)
            {
                case 0:
                    stage = "stage_1_10";
                    text_stage = stage1_BestTime;
                    break;
                case 1:
                    stage = "stage_11_20";
                    text_stage = stage2_BestTime;
                    break;
                case 2:
                    stage = "stage_21_30";
                    text_stage = stage3_BestTime;
                    break;
                case 3:
                    stage = "stage_31_40";
                    text_stage = stage4_BestTime;
                    break;
                case 4:
                    stage = "stage_41_50";
                    text_stage = stage5_BestTime;
                    break;
                case 5:
                    stage = "stage_51_60";
                    text_stage = stage6_BestTime;
                    break;
                case 6:
                    stage = "stage_61_70";
                    text_stage = stage7_BestTime;
                    break;
                case 7:
                    stage = "stage_71_80";
                    text_stage = stage8_BestTime;
                    break;
                case 8:
                    stage = "stage_81_90";
                    text_stage = stage9_BestTime;
                    break;
                case 9:
                    stage = "stage_91_100";
                    text_stage = stage10_BestTime;
                    break;
            }


            // A stage shows a time only if some row has its key and the value read is not 999999.
            // With no match the lock is kept.
            ObscuredBool start_Check = false;
            // Every row is scanned, and start_Check is only ever set to true, never back to false.
            // A key found in several rows gives the same result as a key found in one.
            for (int k = 0; k < main_Server_Chr_Select.publicTable_Json["rows"].Count; k++)
            {
                // The ObscuredString is cast to a plain string for the key lookup. The key must
                // match the column name exactly, including case.
                if (main_Server_Chr_Select.publicTable_Json["rows"][k].Keys.Contains((string)stage) == true)
                {

                    // The value is read from row 0 even when the key was found in another row k.
                    if (float.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0][stage]["N"].ToString()) != 999999)//아이콘을 별 아니면 자물쇠모양으로 나누는 부분
                    {
                        // One match with a value other than 999999 is enough to show a time
                        // instead of the lock.
                        start_Check = true;
                    }
                }
            }



            // A locked stage keeps the star's position and scale from Chage_Star, because only its
            // sprite is swapped back.
            if (start_Check == false)
            {
                // Only the sprite changes here. The icon's white color and the yellow best-time
                // label set by StageN_On stay as they were.
                switch (j)
                {
                    case 0:
                        // This replaces the star that Stage1_On set in the first loop. Because
                        // that loop always runs first, a locked stage never keeps its star.
                        stage1_Icon.sprite = sprites_Lock;
                        break;
                    case 1:
                        stage2_Icon.sprite = sprites_Lock;
                        break;
                    case 2:
                        stage3_Icon.sprite = sprites_Lock;
                        break;
                    case 3:
                        stage4_Icon.sprite = sprites_Lock;
                        break;
                    case 4:
                        stage5_Icon.sprite = sprites_Lock;
                        break;
                    case 5:
                        stage6_Icon.sprite = sprites_Lock;
                        break;
                    case 6:
                        stage7_Icon.sprite = sprites_Lock;
                        break;
                    case 7:
                        stage8_Icon.sprite = sprites_Lock;
                        break;
                    case 8:
                        stage9_Icon.sprite = sprites_Lock;
                        break;
                    case 9:
                        stage10_Icon.sprite = sprites_Lock;
                        break;
                }
                    
            }
            else
            {
                //별 생긴 부분
                switch (j)
                {
                    // This repeats the mapping from the first switch, so stage and text_stage
                    // already hold these values at this point.
                    case 0:
                        stage = "stage_1_10";
                    text_stage = stage1_BestTime;
                    break;
                    case 1:
                        stage = "stage_11_20";
                    text_stage = stage2_BestTime;
                    break;
                    case 2:
                        stage = "stage_21_30";
                    text_stage = stage3_BestTime;
                    break;
                    case 3:
                        stage = "stage_31_40";
                    text_stage = stage4_BestTime;
                    break;
                    case 4:
                        stage = "stage_41_50";
                    text_stage = stage5_BestTime;
                    break;
                    case 5:
                        stage = "stage_51_60";
                    text_stage = stage6_BestTime;
                    break;
                    case 6:
                        stage = "stage_61_70";
                    text_stage = stage7_BestTime;
                    break;
                    case 7:
                        stage = "stage_71_80";
                    text_stage = stage8_BestTime;
                    break;
                    case 8:
                        stage = "stage_81_90";
                    text_stage = stage9_BestTime;
                    break;
                    case 9:
                        stage = "stage_91_100";
                    text_stage = stage10_BestTime;
                    break;
                }

                // The stored value is the clear time in seconds with a fraction, for example
                // 125.37.
                ObscuredFloat stageClear = (ObscuredFloat)float.Parse(main_Server_Chr_Select.publicTable_Json["rows"][0][stage]["N"].ToString(), CultureInfo.InvariantCulture);
                // Casting to int truncates before dividing, so 125.37 gives 2 minutes.
                ObscuredFloat stageMin = (ObscuredFloat)((int)stageClear / 60);


                // The header is written into sb2, which is expected to be empty here. The Remove
                // call at the end of each pass keeps it empty for the next stage.
                main_Server_Chr_Select.sb2.Append("BEST TIME\n");
                // The "00" format pads to two digits, so 2 shows as "02".
                main_Server_Chr_Select.sb2.Append($"{stageMin:00}");
                // This separator sits between the minutes and the seconds. The one two lines down
                // separates the seconds from the hundredths.
                main_Server_Chr_Select.sb2.Append(":");
                // This gives whole seconds left after the minutes: 125 - 2*60 = 5, shown as "05".
                main_Server_Chr_Select.sb2.Append($"{(int)stageClear - (stageMin * 60):00}");
                // For 125.37 the text so far is "BEST TIME\n02:05", and this adds the second colon
                // before the fraction.
                main_Server_Chr_Select.sb2.Append(":");
                // "#.00" turns 0.37 into ".37" and Substring(1) drops the dot, leaving "37". A
                // zero fraction gives ".00", which becomes "00". The full text is "BEST
                // TIME\n02:05:37".
                main_Server_Chr_Select.sb2.Append(string.Format("{0:#.00}", stageClear - (int)stageClear).Substring(1));
                // Only the label chosen by the switch for this j is written. The labels of stages
                // that are not reached are never touched.
                text_stage.text =main_Server_Chr_Select.sb2.ToString();
                // sb2 is shared with main_Server_Chr_Select, so it is emptied after each stage.
                // Otherwise the next stage's text would start with this one's.
                main_Server_Chr_Select.sb2.Remove(0, main_Server_Chr_Select.sb2.Length);
            }
        }
    }








    /// <summary>
    /// This puts the star sprite at a fixed local position and scale. Calling it again on the same
    /// image has no further effect.
    /// </summary>
    public void Chage_Star(Image image)
    {
        // Chage_Star is called from every StageN_On, before the second pass in Start may put the
        // lock sprite on the same image.
        image.sprite = sprites_Star;
        // The position is set on the icon's own transform, so it is measured from the icon's
        // parent in the hierarchy.
        image.gameObject.transform.localPosition = star_position;
        image.gameObject.transform.localScale = star_Scale;
    }


    /// <summary>
    /// This turns on a stage's highlighted look: it enables the shadow and outline effects, shows
    /// the star icon, and applies the active colors. Stage2_On to Stage10_On do the same for their
    /// own fields.
    /// </summary>
    public void Stage1_On()
    {
        // Turning the effect components on here matters because Start only enables them. Stages
        // that are not reached keep whatever enabled state the scene has.
        stage1_Start_Shadow.enabled = true;
        stage1_Floor_Outline.enabled = true;
        // The star is placed before the icon is recolored, and the color set on the next line is
        // kept even if Start later swaps in the lock sprite.
        Chage_Star(stage1_Icon);
        stage1_Icon.color = whight;
        stage1_Outline.color = color_Outline_On;
        stage1_Innder.color = color_Innder_On;
        stage1_floor.color = whight;
        // The label turns yellow whether or not Start later writes a time into it, so a locked
        // stage shows its scene text in yellow.
        stage1_BestTime.color = text_Yellow_On;
        stage1_Start.color = whight;
        stage1_button.color = whight;
    }

    /// <summary>
    /// Start calls this when i is 1, which needs a floor above 20. Below that, none of the stage2
    /// references are read.
    /// </summary>
    public void Stage2_On()
    {
        stage2_Start_Shadow.enabled = true;
        stage2_Floor_Outline.enabled = true;
        Chage_Star(stage2_Icon);
        stage2_Icon.color = whight;
        stage2_Outline.color = color_Outline_On;
        stage2_Innder.color = color_Innder_On;
        stage2_floor.color = whight;
        stage2_BestTime.color = text_Yellow_On;
        stage2_Start.color = whight;
        stage2_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 2, for floors above 30. The floor-35 example in Start stops here.
    /// </summary>
    public void Stage3_On()
    {
        stage3_Start_Shadow.enabled = true;
        stage3_Floor_Outline.enabled = true;
        Chage_Star(stage3_Icon);
        stage3_Icon.color = whight;
        stage3_Outline.color = color_Outline_On;
        stage3_Innder.color = color_Innder_On;
        stage3_floor.color = whight;
        stage3_BestTime.color = text_Yellow_On;
        stage3_Start.color = whight;
        stage3_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 3, for floors of 41 or more. The best-time key for this stage is
    /// stage_31_40.
    /// </summary>
    public void Stage4_On()
    {
        stage4_Start_Shadow.enabled = true;
        stage4_Floor_Outline.enabled = true;
        Chage_Star(stage4_Icon);
        stage4_Icon.color = whight;
        stage4_Outline.color = color_Outline_On;
        stage4_Innder.color = color_Innder_On;
        stage4_floor.color = whight;
        stage4_BestTime.color = text_Yellow_On;
        stage4_Start.color = whight;
        stage4_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 4, for floors above 50. It reads only the stage5 references.
    /// </summary>
    public void Stage5_On()
    {
        stage5_Start_Shadow.enabled = true;
        stage5_Floor_Outline.enabled = true;
        Chage_Star(stage5_Icon);
        stage5_Icon.color = whight;
        stage5_Outline.color = color_Outline_On;
        stage5_Innder.color = color_Innder_On;
        stage5_floor.color = whight;
        stage5_BestTime.color = text_Yellow_On;
        stage5_Start.color = whight;
        stage5_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 5, for floors above 60. Its best time comes from the stage_51_60
    /// column.
    /// </summary>
    public void Stage6_On()
    {
        stage6_Start_Shadow.enabled = true;
        stage6_Floor_Outline.enabled = true;
        Chage_Star(stage6_Icon);
        stage6_Icon.color = whight;
        stage6_Outline.color = color_Outline_On;
        stage6_Innder.color = color_Innder_On;
        stage6_floor.color = whight;
        stage6_BestTime.color = text_Yellow_On;
        stage6_Start.color = whight;
        stage6_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 6, for floors above 70. It writes the same colors as the other
    /// StageN_On methods.
    /// </summary>
    public void Stage7_On()
    {
        stage7_Start_Shadow.enabled = true;
        stage7_Floor_Outline.enabled = true;
        Chage_Star(stage7_Icon);
        stage7_Icon.color = whight;
        stage7_Outline.color = color_Outline_On;
        stage7_Innder.color = color_Innder_On;
        stage7_floor.color = whight;
        stage7_BestTime.color = text_Yellow_On;
        stage7_Start.color = whight;
        stage7_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 7, for floors above 80. It is preceded in the same loop by
    /// Stage1_On through Stage7_On.
    /// </summary>
    public void Stage8_On()
    {
        stage8_Start_Shadow.enabled = true;
        stage8_Floor_Outline.enabled = true;
        Chage_Star(stage8_Icon);
        stage8_Icon.color = whight;
        stage8_Outline.color = color_Outline_On;
        stage8_Innder.color = color_Innder_On;
        stage8_floor.color = whight;
        stage8_BestTime.color = text_Yellow_On;
        stage8_Start.color = whight;
        stage8_button.color = whight;
    }
    /// <summary>
    /// Start calls this when i is 8, for floors above 90. Its best time comes from the stage_81_90
    /// column.
    /// </summary>
    public void Stage9_On()
    {
        stage9_Start_Shadow.enabled = true;
        stage9_Floor_Outline.enabled = true;
        Chage_Star(stage9_Icon);
        stage9_Icon.color = whight;
        stage9_Outline.color = color_Outline_On;
        stage9_Innder.color = color_Innder_On;
        stage9_floor.color = whight;
        stage9_BestTime.color = text_Yellow_On;
        stage9_Start.color = whight;
        stage9_button.color = whight;
    }
    /// <summary>
    /// Start calls this only when stageCount reaches its cap of 10, which needs a floor above 100.
    /// Its best time comes from the stage_91_100 column.
    /// </summary>
    public void Stage10_On()
    {
        // The effects enabled here and the colors below are never reset by this class, so once a
        // stage is highlighted it stays that way for the life of the object.
        stage10_Start_Shadow.enabled = true;
        stage10_Floor_Outline.enabled = true;
        Chage_Star(stage10_Icon);
        stage10_Icon.color = whight;
        stage10_Outline.color = color_Outline_On;
        stage10_Innder.color = color_Innder_On;
        stage10_floor.color = whight;
        stage10_BestTime.color = text_Yellow_On;
        stage10_Start.color = whight;
        stage10_button.color = whight;
    }
}

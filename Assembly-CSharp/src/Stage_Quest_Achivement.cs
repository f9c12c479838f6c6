/*
 * Reads the first row of the Quest_Achievements table from item's fetched data at Start, keeping
 * its inDate key and the bird and poison counters. It then writes changes back to that row through
 * Backend.GameInfo.Update. Counter methods raise the local value and send the new total, while
 * each quest clear method sends a fixed Quest_State. Start must run first, since quest_indate
 * selects the row.
 */
using UnityEngine;
using BackEnd;
using BackEnd.Util;

using CodeStage.AntiCheat.ObscuredTypes;

public class Stage_Quest_Achivement : MonoBehaviour
{
    private ObscuredString quest_indate;
    public ObscuredInt bird_Count;
    public ObscuredInt poison_Count;
    public Item item;
    void Start()
    {
        // Assumes rows holds at least one entry; the "S" and "N" keys pick the string and number
        // forms of each column.
        quest_indate = item.quest_Achievements["rows"][0]["inDate"]["S"].ToString();
        // int.Parse throws if the stored count is not an integer.
        bird_Count = int.Parse(item.quest_Achievements["rows"][0]["Bird_Count"]["N"].ToString());
        poison_Count = int.Parse(item.quest_Achievements["rows"][0]["Poison_Count"]["N"].ToString());
    }
    public void Achievement_Bird_Plus()
    {
        bird_Count++;

        Param param = new Param();
        param.Add("Bird_Count", (int)bird_Count);
        // The callback is empty, so a failed update leaves the local count ahead of the server.
        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param, new FinishChecker.isCompleted(callback => {}));
    }

    public void Achivement_Poison_Plus()
    {
        poison_Count++;

        Param param = new Param();
        param.Add("Poison_Count", (int)poison_Count);

        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param, new FinishChecker.isCompleted(callback => {}));
    }

    public void Quest_1_Clear()
    {
        Param param = new Param();
        param.Add("Quest_State", 2);

        // Quest n writes 2n (2, 4, 6, 8, 10).
        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
    }
    public void Quest_2_Clear()
    {
        Param param = new Param();
        param.Add("Quest_State", 4);

        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
    }
    public void Quest_3_Clear()
    {
        Param param = new Param();
        param.Add("Quest_State", 6);

        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
    }
    public void Quest_4_Clear()
    {
        Param param = new Param();
        param.Add("Quest_State", 8);

        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
    }
    public void Quest_5_Clear()
    {
        Param param = new Param();
        param.Add("Quest_State", 10);

        Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
    }
}

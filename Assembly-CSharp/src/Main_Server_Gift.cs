/*
 * Shows the star count from row 0 of MainServer's item data on a slider and as "n / 10". red_one
 * is shown with the number of full boxes once there are 10 or more. Start loads the count from
 * item_Json; Text_Update then subtracts spent stars locally. Both build the label in
 * MainServer_Potion's shared StringBuilder, emptying it before and after use.
 */
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Main_Server_Gift : MonoBehaviour
{
    public MainServer mainServer;
    public MainServer_Potion mainServer_Potion;
    public Slider gift_box_slider; // 슬라이더
    public Text gift_box_text; // 개수 표시
    public Text over_number; // 던전 횟수 표시
    public GameObject red_one; // 상자 보급 오픈 표시
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt star_number; // 현황

    void Start()
    {
        Gift_Box_Update();
    }

    public void Gift_Box_Update()
    {
        star_number = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)int.Parse(mainServer.item_Json["rows"][0]["Star"]["N"].ToString());
        gift_box_slider.value = (int)star_number;
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        mainServer_Potion.sb.Append((int)star_number);
        mainServer_Potion.sb.Append(" / 10");
        gift_box_text.text = mainServer_Potion.sb.ToString();
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        if ((int)star_number >= 10)
        {
            red_one.SetActive(true);
            // For example, 23 stars show 2.
            over_number.text = ((int)star_number / 10).ToString();
        }
        else
        {
            red_one.SetActive(false);
        }
    }
    public void Text_Update(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt number)
    {
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        // Deducts from the held count without rereading item_Json; the slider keeps its earlier
        // value.
        star_number = (int)star_number - (int)number;
        mainServer_Potion.sb.Append((int)star_number);
        mainServer_Potion.sb.Append(" / 10");
        gift_box_text.text = mainServer_Potion.sb.ToString();
        mainServer_Potion.sb.Remove(0, mainServer_Potion.sb.Length);
        if ((int)star_number >= 10)
        {
            red_one.SetActive(true);
            over_number.text = ((int)star_number / 10).ToString();
        }
        else
        {
            red_one.SetActive(false);
        }
    }

}

/*
 * Opens and closes the quest dialogue for the player's current floor. Chat_Start chooses a
 * typeEffect starting line and a portrait by floor, shows the chat panel and starts the player's
 * Quest_Check_Co. Chat_Start2 and Chat_Start3 advance to the next line, with quest_Check off or
 * on. Chat_End clears the stage quest that matches the floor and resets quest_Check.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class Quest_Stage : MonoBehaviour
{
    public GameObject chat_object;
    public Chat chat;
    public Player player;
    public TypeEffect typeEffect;
    public Stage_Quest_Achivement stage_Quest_Achivement;
    public Item item;
    public Text nickname;
    public GameObject main_chr;
    public Image main2;
    public Sprite durabal_sprite;

    public Sprite duver_sprite;
    public Sprite black_knight_sprite;
    public GameObject duver_chr;
    public GameObject black_knight_chr;

    
    public void Chat_Start()
    {
      

        typeEffect.chatEnd = false;

        
        // Floors 999 and 99 set only the starting line and keep the current portrait; any other
        // floor changes neither.
        switch((int)player.myfloor_int)
        {
            case 12:
                typeEffect.textNumber = 44;
                main2.sprite = durabal_sprite;
                break;
            case 37:
                typeEffect.textNumber = 51;
                main2.sprite = duver_sprite;
                break;
            case 54:
                typeEffect.textNumber = 57;
                main2.sprite = black_knight_sprite;
                break;     
            case 999:
                typeEffect.textNumber = 70;
                break;     
            case 99:
                typeEffect.textNumber = 74;
                break;     

        }

        
        // All three Chat_Start variants reset this panel position before showing the panel.
        chat.a = -462.3f;
        chat_object.SetActive(true);
        player.quest_Check = true;
        player.StartCoroutine("Quest_Check_Co");
    }

    public void Chat_Start2()
    {
        chat.a = -462.3f;
        chat_object.SetActive(true);
        typeEffect.NextText();
        player.quest_Check = false;
    }

    public void Chat_Start3()
    {
        chat.a = -462.3f;
        chat_object.SetActive(true);
        typeEffect.NextText();
        player.quest_Check = true;
        player.StartCoroutine("Quest_Check_Co");
    }
    public void Chat_End()
    {
         // Uses the same floors as Chat_Start: 12, 37, 54, 99 and 999 clear quests 1 to 5; any
         // other floor only resets quest_Check.
         switch((int)player.myfloor_int)
        {
            case 12:
                stage_Quest_Achivement.Quest_1_Clear();
                break;
            case 37:
                stage_Quest_Achivement.Quest_2_Clear();
                break;
            case 54:
                stage_Quest_Achivement.Quest_3_Clear();
                break;
            case 99:
                stage_Quest_Achivement.Quest_4_Clear();
                break;
            case 999:
                stage_Quest_Achivement.Quest_5_Clear();
                break;     
        }

       

        player.quest_Check = false;
    }

    public void CheckHangul() //닉네임 텍스트 fontStyle 조절해주는 함수
    {

        if(IsContainHangul(nickname.text))
        {
            nickname.fontStyle = FontStyle.Bold;
        }

        else
        {
            nickname.fontStyle = FontStyle.Normal;
        }

    }
    public bool IsContainHangul(string s)
    {
        char[] chars = s.ToCharArray();

        foreach (char c in chars)
        {
            // OtherLetter covers Hangul syllables but also uncased letters from other scripts,
            // such as CJK ideographs, and those make the nickname bold too.
            if(char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.OtherLetter)
            {
                return true;
            }
            
        }
        return false;
    }


}

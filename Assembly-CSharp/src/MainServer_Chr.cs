/*
 * Loads the player's owned count and level for each of sixteen characters from the Backend "item"
 * and "character" tables and shows them on a grid of character cards. Start runs the steps in a
 * fixed order. Count_Read and Level_Read fetch the two tables and parse the numbers into fields,
 * keeping the parsed JSON in item and character. Chr_Text_Update then writes an "Lv N" label for
 * each card, and CheckZero greys out every card whose level is 0 and colours the rest by group.
 * Start finally takes each table's first-row inDate from the kept JSON, and Count_Text_Update
 * later rewrites only the count labels from the fields.
 */
using System.Collections.Generic;
using UnityEngine;
using BackEnd;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Text;
using LitJson;

public class MainServer_Chr : MonoBehaviour
{
    /// <summary>
    /// Filled at the end of Start: inDate from the first row of the item table and inDate2 from the
    /// first row of the character table, so both are unset until Start has run.
    /// </summary>
    [HideInInspector]
    public ObscuredString inDate, inDate2;


    /// <summary>
    /// Shared scratch buffer for Chr_Text_Update. Each label block appends into it and then empties
    /// it, so it must be empty whenever a block starts.
    /// </summary>
    [HideInInspector]
    public StringBuilder sb = new StringBuilder();

    //아이템 변수
    [HideInInspector]
    public ObscuredInt black_knight, white_knight, king_knight, king_women_knigh, king_Sentry,
        skeleton_king, skeleton_knight, skeleton_Sentry, grand, skeleton,
        merry, duver, durabel, king, queen, princess;


    //캐릭터 레벨 변수
    [HideInInspector]
    public ObscuredInt black_knight_Level, white_knight_Level, king_knight_Level, king_women_knigh_Level, king_Sentry_Level,
        skeleton_king_Level, skeleton_knight_Level, skeleton_Sentry_Level, grand_Level, skeleton_Level,
        merry_Level, duver_Level, durabel_Level, king_Level, queen_Level, princess_Level;

    //백그라운드 이미지 변수
    [HideInInspector]
    public Color back_knight = new Color(0.36078f, 0.55686f, 0.18823f);
    /// <summary>
    /// Card background for the skeleton group: skeleton_king, skeleton_knight, skeleton_Sentry,
    /// grand and skeleton. The back_knight colour above serves the first five characters.
    /// </summary>
    [HideInInspector]
    public Color back_skeleton = new Color(0.557f, 0.365f, 0.188f);
    /// <summary>
    /// Card background for merry, duver and durabel.
    /// </summary>
    [HideInInspector]
    public Color back_home = new Color(0.345f, 0.612f, 0.404f);
    /// <summary>
    /// Card background for king, queen and princess.
    /// </summary>
    [HideInInspector]
    public Color back_king = new Color(0.58f, 0.204f, 0.631f);

    //캐릭터 이미지 변수
    [HideInInspector]
    public Image black_knight_Image, black_knight_Back_Image, white_knight_Image, white_knight_Back_Image,
        king_knight_Image, king_knight_Back_Image, king_women_knigh_Image, king_women_knigh_Back_Image,
        king_Sentry_Image, king_Sentry_Back_Image, skeleton_king_Image, skeleton_king_Back_Image,
        skeleton_knight_Image, skeleton_knight_Back_Image, skeleton_Sentry_Image, skeleton_Sentry_Back_Image,
        grand_Image, grand_Back_Image, skeleton_Image, skeleton_Back_Image,
        merry_Image, merry_Back_Image, duver_Image, duver_Back_Image,
        durabel_Image, durabel_Back_Image, king_Image, king_Back_Image,
        queen_Image, queen_Back_Image, princess_Image, princess_Back_Image;
    //캐릭터 텍스트UI
    [HideInInspector]
    public Text black_knight_Lv_Text, black_knight_Count_Text, white_knight_Lv_Text, white_knight_Count_Text,
        king_knight_Lv_Text, king_knight_Count_Text, king_women_knigh_Lv_Text, king_women_knigh_Count_Text,
        king_Sentry_Lv_Text, king_Sentry_Count_Text, skeleton_king_Lv_Text, skeleton_king_Count_Text,
        skeleton_knight_Lv_Text, skeleton_knight_Count_Text, skeleton_Sentry_Lv_Text, skeleton_Sentry_Count_Text,
        grand_Lv_Text, grand_Count_Text, skeleton_Lv_Text, skeleton_Count_Text,
        merry_Lv_Text, merry_Count_Text, duver_Lv_Text, duver_Count_Text,
        durabel_Lv_Text, durabel_Count_Text, king_Lv_Text, king_Count_Text,
        queen_Lv_Text, queen_Count_Text, princess_Lv_Text, princess_Count_Text;

    /// <summary>
    /// Parsed result of the last Level_Read call. Start reads the row inDate from it, so it is null
    /// until Level_Read has run.
    /// </summary>
    public JsonData character;
    /// <summary>
    /// Parsed result of the last Count_Read call. It is the source of inDate in Start.
    /// </summary>
    public JsonData item;
    public MainServer mainServer;

    /// <summary>
    /// Set only inside CheckZero, to opaque white. Until CheckZero runs it holds the default Color,
    /// which is (0,0,0,0).
    /// </summary>
    [HideInInspector]
    public Color normal;
    /// <summary>
    /// The order here matters: both reads must finish before any UI step or the inDate lookups,
    /// because all of those use the fields and JSON the reads fill.
    /// </summary>
    void Start()
    {
        // Counts are read first because CheckZero copies them into the count labels of visible
        // cards.
        Count_Read();
        Level_Read();
        // Every card gets its "Lv N" text here, even a level-0 card whose label CheckZero then
        // hides, so a hidden label still holds "Lv 0".
        Chr_Text_Update();
        // Runs last among the UI steps so that the level-0 check sees the levels just read and
        // overrides the visibility of the labels set above.
        CheckZero();

        // The row's inDate string sits under an "S" key, just as the numeric fields sit under "N".
        // Both lookups assume the table has at least one row.
        inDate = item["rows"][0]["inDate"]["S"].ToString();
        inDate2 = character["rows"][0]["inDate"]["S"].ToString();
    }

    //캐릭터 텍스트 업데이트
    public void Chr_Text_Update()
    {
        // The cast turns the ObscuredInt into a plain int so the builder appends the number. For
        // example, a level of 3 yields "Lv 3".
        sb.Append("Lv ");
        sb.Append((int)black_knight_Level);
        black_knight_Lv_Text.text = sb.ToString();
        // Empties the builder so the next card's text starts fresh; without this the second label
        // would read "Lv 3Lv 1".
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)white_knight_Level);
        white_knight_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)king_knight_Level);
        king_knight_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)king_women_knigh_Level);
        king_women_knigh_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)king_Sentry_Level);
        king_Sentry_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)skeleton_king_Level);
        skeleton_king_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)skeleton_knight_Level);
        skeleton_knight_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)skeleton_Sentry_Level);
        skeleton_Sentry_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)grand_Level);
        grand_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)skeleton_Level);
        skeleton_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)merry_Level);
        merry_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);


        // The same append, assign and clear pattern repeats for each of the sixteen cards. A new
        // card needs its own block here.
        sb.Append("Lv ");
        sb.Append((int)duver_Level);
        duver_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)durabel_Level);
        durabel_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)king_Level);
        king_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        sb.Append((int)queen_Level);
        queen_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        sb.Append("Lv ");
        // The last block also clears the buffer, so the next call to this method starts from an
        // empty builder.
        sb.Append((int)princess_Level);
        princess_Lv_Text.text = sb.ToString();
        sb.Remove(0, sb.Length);

    }

    /// <summary>
    /// Fetches the whole "item" table and overwrites all sixteen count fields. Nothing here catches
    /// a missing row, a missing key or text that int.Parse rejects, so any of these stops the
    /// method partway, after some fields have been updated.
    /// </summary>
    public void Count_Read()
    {
        // Replaces the kept item JSON, so later inDate reads use this fetch and not an earlier
        // one.
        item = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
        // Each count comes from rows[0].character[0].<key>.N. The number arrives as text, so it is
        // turned into a string and parsed. For example, an N of "5" sets black_knight to 5.
        black_knight = int.Parse(item["rows"][0]["character"][0]["Black_knight"]["N"].ToString());
        white_knight = int.Parse(item["rows"][0]["character"][0]["White_knight"]["N"].ToString());
        // The JSON keys do not match the field names; this one contains an apostrophe. Each key
        // must match the stored name exactly for the lookup to succeed.
        king_knight = int.Parse(item["rows"][0]["character"][0]["King's_knight"]["N"].ToString());
        king_women_knigh = int.Parse(item["rows"][0]["character"][0]["King's_women_knight"]["N"].ToString());
        king_Sentry = int.Parse(item["rows"][0]["character"][0]["King's_Sentry"]["N"].ToString());
        skeleton_king = int.Parse(item["rows"][0]["character"][0]["Skeleton_king"]["N"].ToString());
        skeleton_knight = int.Parse(item["rows"][0]["character"][0]["Skeleton_knight"]["N"].ToString());
        skeleton_Sentry = int.Parse(item["rows"][0]["character"][0]["Skeleton_Sentry"]["N"].ToString());
        grand = int.Parse(item["rows"][0]["character"][0]["Grand"]["N"].ToString());
        skeleton = int.Parse(item["rows"][0]["character"][0]["Skeleton"]["N"].ToString());
        merry = int.Parse(item["rows"][0]["character"][0]["Merry"]["N"].ToString());
        duver = int.Parse(item["rows"][0]["character"][0]["Duver"]["N"].ToString());
        durabel = int.Parse(item["rows"][0]["character"][0]["Durabel"]["N"].ToString());
        king = int.Parse(item["rows"][0]["character"][0]["King"]["N"].ToString());
        queen = int.Parse(item["rows"][0]["character"][0]["Queen"]["N"].ToString());
        princess = int.Parse(item["rows"][0]["character"][0]["Princess"]["N"].ToString());
    }

    //디비에 있는 캐릭터 레벨읽기
    public void Level_Read()
    {
        // Works like Count_Read but on the "character" table, reading from
        // rows[0].character_Level[0]. It also replaces the kept character JSON used for inDate2.
        character = Backend.GameInfo.GetPrivateContents("character").GetReturnValuetoJSON();
        // Level keys are the count keys with "_Level" added, for example Black_knight_Level. A
        // stored N of "0" marks the card as locked in CheckZero.
        black_knight_Level = int.Parse(character["rows"][0]["character_Level"][0]["Black_knight_Level"]["N"].ToString());
        white_knight_Level = int.Parse(character["rows"][0]["character_Level"][0]["White_knight_Level"]["N"].ToString());
        king_knight_Level = int.Parse(character["rows"][0]["character_Level"][0]["King's_knight_Level"]["N"].ToString());
        king_women_knigh_Level = int.Parse(character["rows"][0]["character_Level"][0]["King's_women_knight_Level"]["N"].ToString());
        king_Sentry_Level = int.Parse(character["rows"][0]["character_Level"][0]["King's_Sentry_Level"]["N"].ToString());
        skeleton_king_Level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_king_Level"]["N"].ToString());
        skeleton_knight_Level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_knight_Level"]["N"].ToString());
        skeleton_Sentry_Level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_Sentry_Level"]["N"].ToString());
        grand_Level = int.Parse(character["rows"][0]["character_Level"][0]["Grand_Level"]["N"].ToString());
        skeleton_Level = int.Parse(character["rows"][0]["character_Level"][0]["Skeleton_Level"]["N"].ToString());
        merry_Level = int.Parse(character["rows"][0]["character_Level"][0]["Merry_Level"]["N"].ToString());
        duver_Level = int.Parse(character["rows"][0]["character_Level"][0]["Duver_Level"]["N"].ToString());
        durabel_Level = int.Parse(character["rows"][0]["character_Level"][0]["Durabel_Level"]["N"].ToString());
        king_Level = int.Parse(character["rows"][0]["character_Level"][0]["King_Level"]["N"].ToString());
        queen_Level = int.Parse(character["rows"][0]["character_Level"][0]["Queen_Level"]["N"].ToString());
        princess_Level = int.Parse(character["rows"][0]["character_Level"][0]["Princess_Level"]["N"].ToString());
    }

    //인게임 반투명처리
    public void CheckZero()
    {
        // Opaque greys used for locked cards. The character image gets the darker value and its
        // background a slightly lighter one.
        Color darkColor = new Color(0.22f, 0.22f, 0.22f, 1f);
        Color darkBackColor = new Color(0.28f, 0.28f, 0.28f, 1f);
        // Every channel is 255/255, so normal is plain white (1,1,1,1), an untinted image colour
        // that shows the sprite in its own colours.
        normal = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);

        // The test is exactly level == 0. A level of 0 darkens both images and hides the level and
        // count labels, while any other value, negative ones included, takes the visible branch.
        if (black_knight_Level == 0)
        {
            black_knight_Image.color = darkColor;
            black_knight_Back_Image.color = darkBackColor;
            black_knight_Lv_Text.gameObject.SetActive(false);
            black_knight_Count_Text.gameObject.SetActive(false);
        }
        else
        {
            black_knight_Image.color = normal;
            // The first five characters share the back_knight background.
            black_knight_Back_Image.color = back_knight;
            black_knight_Lv_Text.gameObject.SetActive(true);
            black_knight_Count_Text.gameObject.SetActive(true);
            // A count label gets new text only when its card is visible, so a hidden count label
            // keeps whatever text it had before.
            black_knight_Count_Text.text = black_knight.ToString();
        }

        if (white_knight_Level == 0)
        {
            white_knight_Lv_Text.gameObject.SetActive(false);
            white_knight_Count_Text.gameObject.SetActive(false);
            white_knight_Image.color = darkColor;
            white_knight_Back_Image.color = darkBackColor;
        }
        else
        {
            white_knight_Lv_Text.gameObject.SetActive(true);
            white_knight_Count_Text.gameObject.SetActive(true);
            white_knight_Image.color = normal;
            white_knight_Back_Image.color = back_knight;
            white_knight_Count_Text.text = white_knight.ToString();
        }

        if (king_knight_Level == 0)
        {
            king_knight_Lv_Text.gameObject.SetActive(false);
            king_knight_Count_Text.gameObject.SetActive(false);
            king_knight_Image.color = darkColor;
            king_knight_Back_Image.color = darkBackColor;
        }
        else
        {
            king_knight_Lv_Text.gameObject.SetActive(true);
            king_knight_Count_Text.gameObject.SetActive(true);
            king_knight_Image.color = normal;
            king_knight_Back_Image.color = back_knight;
            king_knight_Count_Text.text = king_knight.ToString();
        }

        if (king_women_knigh_Level == 0)
        {
            king_women_knigh_Lv_Text.gameObject.SetActive(false);
            king_women_knigh_Count_Text.gameObject.SetActive(false);
            king_women_knigh_Image.color = darkColor;
            king_women_knigh_Back_Image.color = darkBackColor;
        }
        else
        {
            king_women_knigh_Lv_Text.gameObject.SetActive(true);
            king_women_knigh_Count_Text.gameObject.SetActive(true);
            king_women_knigh_Image.color = normal;
            king_women_knigh_Back_Image.color = back_knight;
            king_women_knigh_Count_Text.text = king_women_knigh.ToString();
        }

        if (king_Sentry_Level == 0)
        {
            king_Sentry_Lv_Text.gameObject.SetActive(false);
            king_Sentry_Count_Text.gameObject.SetActive(false);
            king_Sentry_Image.color = darkColor;
            king_Sentry_Back_Image.color = darkBackColor;
        }
        else
        {
            king_Sentry_Image.color = normal;
            king_Sentry_Back_Image.color = back_knight;
            king_Sentry_Lv_Text.gameObject.SetActive(true);
            king_Sentry_Count_Text.gameObject.SetActive(true);
            king_Sentry_Count_Text.text = king_Sentry.ToString();
        }

        if (skeleton_king_Level == 0)
        {
            skeleton_king_Lv_Text.gameObject.SetActive(false);
            skeleton_king_Count_Text.gameObject.SetActive(false);
            skeleton_king_Image.color = darkColor;
            skeleton_king_Back_Image.color = darkBackColor;
        }
        else
        {
            skeleton_king_Image.color = normal;
            // From here through skeleton, visible cards use the back_skeleton background.
            skeleton_king_Back_Image.color = back_skeleton;
            skeleton_king_Lv_Text.gameObject.SetActive(true);
            skeleton_king_Count_Text.gameObject.SetActive(true);
            skeleton_king_Count_Text.text = skeleton_king.ToString();
        }

        if (skeleton_knight_Level == 0)
        {
            skeleton_knight_Lv_Text.gameObject.SetActive(false);
            skeleton_knight_Count_Text.gameObject.SetActive(false);
            skeleton_knight_Image.color = darkColor;
            skeleton_knight_Back_Image.color = darkBackColor;
        }
        else
        {
            skeleton_knight_Lv_Text.gameObject.SetActive(true);
            skeleton_knight_Count_Text.gameObject.SetActive(true);
            skeleton_knight_Image.color = normal;
            skeleton_knight_Back_Image.color = back_skeleton;
            skeleton_knight_Count_Text.text = skeleton_knight.ToString();
        }

        if (skeleton_Sentry_Level == 0)
        {
            skeleton_Sentry_Lv_Text.gameObject.SetActive(false);
            skeleton_Sentry_Count_Text.gameObject.SetActive(false);
            skeleton_Sentry_Image.color = darkColor;
            skeleton_Sentry_Back_Image.color = darkBackColor;
        }
        else
        {
            skeleton_Sentry_Lv_Text.gameObject.SetActive(true);
            skeleton_Sentry_Count_Text.gameObject.SetActive(true);
            skeleton_Sentry_Image.color = normal;
            skeleton_Sentry_Back_Image.color = back_skeleton;
            skeleton_Sentry_Count_Text.text = skeleton_Sentry.ToString();
        }

        if (grand_Level == 0)
        {
            grand_Lv_Text.gameObject.SetActive(false);
            grand_Count_Text.gameObject.SetActive(false);
            grand_Image.color = darkColor;
            grand_Back_Image.color = darkBackColor;
        }
        else
        {
            grand_Lv_Text.gameObject.SetActive(true);
            grand_Count_Text.gameObject.SetActive(true);
            grand_Image.color = normal;
            grand_Back_Image.color = back_skeleton;
            grand_Count_Text.text = grand.ToString();
        }

        if (skeleton_Level == 0)
        {
            skeleton_Lv_Text.gameObject.SetActive(false);
            skeleton_Count_Text.gameObject.SetActive(false);
            skeleton_Image.color = darkColor;
            skeleton_Back_Image.color = darkBackColor;
        }
        else
        {
            skeleton_Lv_Text.gameObject.SetActive(true);
            skeleton_Count_Text.gameObject.SetActive(true);
            skeleton_Image.color = normal;
            skeleton_Back_Image.color = back_skeleton;
            skeleton_Count_Text.text = skeleton.ToString();
        }

        if (merry_Level == 0)
        {
            merry_Lv_Text.gameObject.SetActive(false);
            merry_Count_Text.gameObject.SetActive(false);
            merry_Image.color = darkColor;
            merry_Back_Image.color = darkBackColor;
        }
        else
        {
            merry_Lv_Text.gameObject.SetActive(true);
            merry_Count_Text.gameObject.SetActive(true);
            merry_Image.color = normal;
            // merry, duver and durabel use the back_home background.
            merry_Back_Image.color = back_home;
            merry_Count_Text.text = merry.ToString();
        }

        if (duver_Level == 0)
        {
            duver_Lv_Text.gameObject.SetActive(false);
            duver_Count_Text.gameObject.SetActive(false);
            duver_Image.color = darkColor;
            duver_Back_Image.color = darkBackColor;
        }
        else
        {
            duver_Lv_Text.gameObject.SetActive(true);
            duver_Count_Text.gameObject.SetActive(true);
            duver_Image.color = normal;
            duver_Back_Image.color = back_home;
            duver_Count_Text.text = duver.ToString();
        }

        if (durabel_Level == 0)
        {
            durabel_Lv_Text.gameObject.SetActive(false);
            durabel_Count_Text.gameObject.SetActive(false);
            durabel_Image.color = darkColor;
            durabel_Back_Image.color = darkBackColor;
        }
        else
        {
            durabel_Lv_Text.gameObject.SetActive(true);
            durabel_Count_Text.gameObject.SetActive(true);
            durabel_Image.color = normal;
            durabel_Back_Image.color = back_home;
            durabel_Count_Text.text = durabel.ToString();
        }

        if (king_Level == 0)
        {
            king_Lv_Text.gameObject.SetActive(false);
            king_Count_Text.gameObject.SetActive(false);
            king_Image.color = darkColor;
            king_Back_Image.color = darkBackColor;
        }
        else
        {
            king_Lv_Text.gameObject.SetActive(true);
            king_Count_Text.gameObject.SetActive(true);
            king_Image.color = normal;
            // king, queen and princess use the back_king background.
            king_Back_Image.color = back_king;
            king_Count_Text.text = king.ToString();
        }

        if (queen_Level == 0)
        {
            queen_Lv_Text.gameObject.SetActive(false);
            queen_Count_Text.gameObject.SetActive(false);
            queen_Image.color = darkColor;
            queen_Back_Image.color = darkBackColor;
        }
        else
        {
            queen_Lv_Text.gameObject.SetActive(true);
            queen_Count_Text.gameObject.SetActive(true);
            queen_Image.color = normal;
            queen_Back_Image.color = back_king;
            queen_Count_Text.text = queen.ToString();
        }

        if (princess_Level == 0)
        {
            princess_Lv_Text.gameObject.SetActive(false);
            princess_Count_Text.gameObject.SetActive(false);
            princess_Image.color = darkColor;
            princess_Back_Image.color = darkBackColor;
        }
        else
        {
            princess_Lv_Text.gameObject.SetActive(true);
            princess_Count_Text.gameObject.SetActive(true);
            princess_Image.color = normal;
            princess_Back_Image.color = back_king;
            princess_Count_Text.text = princess.ToString();
        }
    }

    /// <summary>
    /// Copies the current count fields into all sixteen count labels without refetching and without
    /// checking levels. The fields must be updated before the call, and CheckZero is needed as well
    /// if a level may have left or reached 0, since this method never changes which labels are
    /// shown.
    /// </summary>
    public void Count_Text_Update()
    {
        // A hidden label for a level-0 card is updated too. Its new text only appears once
        // CheckZero makes the card visible again.
        black_knight_Count_Text.text = black_knight.ToString();
        white_knight_Count_Text.text = white_knight.ToString();
        king_knight_Count_Text.text = king_knight.ToString();
        king_women_knigh_Count_Text.text = king_women_knigh.ToString();
        king_Sentry_Count_Text.text = king_Sentry.ToString();
        skeleton_king_Count_Text.text = skeleton_king.ToString();
        skeleton_knight_Count_Text.text = skeleton_knight.ToString();
        skeleton_Sentry_Count_Text.text = skeleton_Sentry.ToString();
        grand_Count_Text.text = grand.ToString();
        skeleton_Count_Text.text = skeleton.ToString();
        merry_Count_Text.text = merry.ToString();
        duver_Count_Text.text = duver.ToString();
        durabel_Count_Text.text = durabel.ToString();
        king_Count_Text.text = king.ToString();
        queen_Count_Text.text = queen.ToString();
        princess_Count_Text.text = princess.ToString();
    }

}

/*
 * Keeps a quest list and two six-tier achievement tracks, one counted by Bird_Count and one by
 * Poison_Count, matched to a single private Quest_Achievements row on the BackEnd game-info
 * service. Check_Quset_And_Achievement runs from Awake: it inserts a zeroed row when none exists,
 * and otherwise repaints every tier and quest widget from the stored state strings. The public
 * Challenge_* handlers refetch the row, test the stored state (plus the count target for
 * achievements), write the next state with Backend.GameInfo.Update, pay rewards through mainServer
 * and patch the widgets in place. A paid tier calls the next tier's handler, and quest_indate
 * carries the row key between calls.
 */
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each achievement state string encodes progress. 0 means nothing started. An odd value 2k-1 means
/// tier k is running against its target, where the targets for k = 1..6 are 10, 30, 50, 100, 300
/// and 999. An even value 2k means tier k was paid and tier k+1 waits to be started, and 12 means
/// all six tiers are paid. Example: state 5 with a count of 42 shows tier 3 at 42 / 50 with no
/// claim button. This class writes Quest_State values 1, 3, 5, 7, 9 and 11, and treats 2, 4, 6, 8
/// and 10 as a quest reward being ready.
/// </summary>
public class Achivement : MonoBehaviour
{
	/// <summary>
	/// Runs the sync as the component wakes, so the panel reflects the stored row before it is
	/// first used. The backend calls return their results directly, so wake-up waits on the server
	/// round trips.
	/// </summary>
	private void Awake()
	{
		Check_Quset_And_Achievement();
	}

	/// <summary>
	/// Rebuilds the whole panel from the server row in three independent passes: bird track, poison
	/// track, then quests. Each pass only switches objects on and recolors them, and leaves widgets
	/// that its case does not mention as they already are. Calling it again therefore layers onto
	/// the current scene state rather than resetting it.
	/// </summary>
	public void Check_Quset_And_Achievement()
	{
		// Fetches the player's Quest_Achievements rows. Only rows[0] is used anywhere in this
		// class, so a second row would be ignored.
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		// An empty rows array means no record exists yet. A new row is inserted with every counter
		// and state at 0, and the method returns without touching the UI. This first pass
		// therefore leaves all widgets as laid out in the scene, and the next call finds state 0
		// for each track.
		if (int.Parse(quest_Achievements["rows"].Count.ToString()) == 0)
		{
			Param param = new Param
			{
				{ "Bird_Count", 0 },
				{ "Bird_Achievements_State", 0 },
				{ "Poison_Count", 0 },
				{ "Poison_Achievements_State", 0 },
				{ "Quest_State", 0 }
			};
			// The inserted row's inDate is not captured here, so quest_indate stays unfilled on
			// this path until a later read sets it.
			Backend.GameInfo.Insert("Quest_Achievements", param);
			return;
		}
		// Columns come back as typed wrappers, with numbers under "N" and strings under "S".
		// Concatenating with "" turns the JsonData into its text so it can be matched against the
		// string case labels in the switches below.
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		// inDate is the row key that every Update in this class passes back. Caching it here lets
		// the tier 2 to 6 handlers, which do not reread it, update the same row.
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		// Shared tint for a tier or quest that has been started and is running. The start handlers
		// apply the same RGB values inline, so a change here should be mirrored there.
		Color color = new Color(0.3058f, 0.796f, 1f);
		// int.Parse throws FormatException if a stored count is not plain integer text. That would
		// abort the whole repaint, including the poison and quest passes that follow.
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		int num2 = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		// Repaints the bird track. Odd states show the running tier: its inline image is tinted,
		// its button hidden, and its progress text and slider filled from the count. Once the
		// count reaches the target, the button returns with the reward sprite and localized menu
		// entry 101, and redOne is lit. Even states hide finished tiers and show the next tier
		// with white start-button colors. A state outside 0 to 12 matches no case and changes
		// nothing.
		switch (bird_Achievements_State)
		{
		// Nothing started yet: only the indicator is lit, and the tier 1 start button keeps its
		// scene look.
		case "0":
			redOne.SetActive(true);
			break;
		case "1":
			bird_Achivement_1_Inline_Image.color = color;
			bird_Achivement_1_button_Image.gameObject.SetActive(false);
			// The text shows the raw count against the fixed target, so a count of 14 prints as 14
			// / 10. The slider value is clamped to its maxValue of 10 by the Slider itself.
			bird_Achivement_1_progress_Text.text = num + " / 10";
			bird_Achivement_1_Slider.maxValue = 10f;
			bird_Achivement_1_Slider.value = num;
			// This threshold is the same one Challenge_Bird_Achivement_1 checks before paying, so
			// the claim button appears exactly when that handler will accept the press.
			if (num >= 10)
			{
				redOne.SetActive(true);
				bird_Achivement_1_button_Image.gameObject.SetActive(true);
				bird_Achivement_1_button_Image.sprite = Reward_Button_Sprite;
				// menu is indexed first by entry number and then by the current nation code. Entry
				// 101 in the player's language becomes the button text.
				bird_Achivement_1_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			}
			break;
		// Tier 1 was paid: its row is hidden and the tier 2 and tier 3 rows are activated. White
		// button image and text mark tier 2 as ready to be started.
		case "2":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(true);
			bird_Achivement_3_GameObject.SetActive(true);
			bird_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Tier 2 is running against 30. Tier 1 is hidden and tier 3's row is activated next to it.
		// Example: a count of 31 shows 31 / 30, a full slider and the claim button.
		case "3":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_3_GameObject.SetActive(true);
			bird_Achivement_2_Inline_Image.color = color;
			bird_Achivement_2_button_Image.gameObject.SetActive(false);
			bird_Achivement_2_progress_Text.text = num + " / 30";
			bird_Achivement_2_Slider.maxValue = 30f;
			bird_Achivement_2_Slider.value = num;
			if (num >= 30)
			{
				redOne.SetActive(true);
				bird_Achivement_2_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				bird_Achivement_2_button_Image.gameObject.SetActive(true);
				bird_Achivement_2_button_Image.sprite = Reward_Button_Sprite;
				bird_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
				bird_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		// Tier 2 was paid: tiers 1 and 2 are hidden, tiers 3 and 4 are shown, and tier 3's button
		// gets the white startable colors.
		case "4":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_3_GameObject.SetActive(true);
			bird_Achivement_4_GameObject.SetActive(true);
			bird_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Tier 3 is running against 50, with tier 4's row shown after it.
		case "5":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_3_GameObject.SetActive(true);
			bird_Achivement_4_GameObject.SetActive(true);
			bird_Achivement_3_Inline_Image.color = color;
			bird_Achivement_3_button_Image.gameObject.SetActive(false);
			bird_Achivement_3_progress_Text.text = num + " / 50";
			bird_Achivement_3_Slider.maxValue = 50f;
			bird_Achivement_3_Slider.value = num;
			if (num >= 50)
			{
				bird_Achivement_3_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				bird_Achivement_3_button_Image.gameObject.SetActive(true);
				bird_Achivement_3_button_Image.sprite = Reward_Button_Sprite;
				bird_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
				bird_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		// Tier 3 was paid: tiers 1 to 3 are hidden, tiers 4 and 5 are shown, and tier 4 is
		// startable.
		case "6":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_3_GameObject.SetActive(false);
			bird_Achivement_4_GameObject.SetActive(true);
			bird_Achivement_5_GameObject.SetActive(true);
			bird_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Tier 4 is running against 100. Only tiers 1 and 2 are deactivated in this case, and tier
		// 5's row is activated.
		case "7":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_4_GameObject.SetActive(true);
			bird_Achivement_5_GameObject.SetActive(true);
			bird_Achivement_4_Inline_Image.color = color;
			bird_Achivement_4_button_Image.gameObject.SetActive(false);
			bird_Achivement_4_progress_Text.text = num + " / 100";
			bird_Achivement_4_Slider.maxValue = 100f;
			bird_Achivement_4_Slider.value = num;
			if (num >= 100)
			{
				bird_Achivement_4_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				bird_Achivement_4_button_Image.gameObject.SetActive(true);
				bird_Achivement_4_button_Image.sprite = Reward_Button_Sprite;
				bird_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
				bird_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		// Tier 4 was paid: tiers 5 and 6 are shown and tier 5 gets the startable colors.
		case "8":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_5_GameObject.SetActive(true);
			bird_Achivement_6_GameObject.SetActive(true);
			bird_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Tier 5 is running against 300, with tier 6's row shown.
		case "9":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_5_GameObject.SetActive(true);
			bird_Achivement_6_GameObject.SetActive(true);
			bird_Achivement_5_Inline_Image.color = color;
			bird_Achivement_5_button_Image.gameObject.SetActive(false);
			bird_Achivement_5_progress_Text.text = num + " / 300";
			bird_Achivement_5_Slider.maxValue = 300f;
			bird_Achivement_5_Slider.value = num;
			if (num >= 300)
			{
				bird_Achivement_5_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				bird_Achivement_5_button_Image.gameObject.SetActive(true);
				bird_Achivement_5_button_Image.sprite = Reward_Button_Sprite;
				bird_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
				bird_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		// Tier 5 was paid: tier 6, the last one, is shown and startable.
		case "10":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_6_GameObject.SetActive(true);
			bird_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Tier 6 is running against 999. Reaching the target brings back the claim button that
		// Challenge_Bird_Achivement_6 honours.
		case "11":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_6_GameObject.SetActive(true);
			bird_Achivement_6_Inline_Image.color = color;
			bird_Achivement_6_button_Image.gameObject.SetActive(false);
			bird_Achivement_6_progress_Text.text = num + " / 999";
			bird_Achivement_6_Slider.maxValue = 999f;
			bird_Achivement_6_Slider.value = num;
			if (num >= 999)
			{
				bird_Achivement_6_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				bird_Achivement_6_button_Image.gameObject.SetActive(true);
				bird_Achivement_6_button_Image.sprite = Reward_Button_Sprite;
				bird_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
				bird_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		// All six bird tiers are paid; this case only deactivates tiers 1 and 2.
		case "12":
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_2_GameObject.SetActive(false);
			break;
		}
		// Repaints the poison track from Poison_Count with the same state encoding, targets and
		// row layout as the bird switch. Example: state 9 with a count of 300 shows tier 5 at 300
		// / 300 with its claim button and lights redOne.
		switch (poison_Achievements_State)
		{
		// Poison track not started: only the indicator is lit.
		case "0":
			redOne.SetActive(true);
			break;
		case "1":
			poison_Achivement_1_Inline_Image.color = color;
			poison_Achivement_1_button_Image.gameObject.SetActive(false);
			poison_Achivement_1_progress_Text.text = num2 + " / 10";
			poison_Achivement_1_Slider.maxValue = 10f;
			poison_Achivement_1_Slider.value = num2;
			if (num2 >= 10)
			{
				redOne.SetActive(true);
				poison_Achivement_1_button_Image.gameObject.SetActive(true);
				poison_Achivement_1_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_1_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			}
			break;
		// Poison tier 1 was paid: tier 1 is hidden, tiers 2 and 3 are shown, and tier 2 gets the
		// startable colors.
		case "2":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(true);
			poison_Achivement_3_GameObject.SetActive(true);
			poison_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			break;
		case "3":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_3_GameObject.SetActive(true);
			poison_Achivement_2_Inline_Image.color = color;
			poison_Achivement_2_button_Image.gameObject.SetActive(false);
			poison_Achivement_2_progress_Text.text = num2 + " / 30";
			poison_Achivement_2_Slider.maxValue = 30f;
			poison_Achivement_2_Slider.value = num2;
			if (num2 >= 30)
			{
				poison_Achivement_2_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				poison_Achivement_2_button_Image.gameObject.SetActive(true);
				poison_Achivement_2_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
				poison_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		case "4":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_3_GameObject.SetActive(true);
			poison_Achivement_4_GameObject.SetActive(true);
			poison_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			break;
		case "5":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_3_GameObject.SetActive(true);
			poison_Achivement_4_GameObject.SetActive(true);
			poison_Achivement_3_Inline_Image.color = color;
			poison_Achivement_3_button_Image.gameObject.SetActive(false);
			poison_Achivement_3_progress_Text.text = num2 + " / 50";
			poison_Achivement_3_Slider.maxValue = 50f;
			poison_Achivement_3_Slider.value = num2;
			if (num2 >= 50)
			{
				poison_Achivement_3_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				poison_Achivement_3_button_Image.gameObject.SetActive(true);
				poison_Achivement_3_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
				poison_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		case "6":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_3_GameObject.SetActive(false);
			poison_Achivement_4_GameObject.SetActive(true);
			poison_Achivement_5_GameObject.SetActive(true);
			poison_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			break;
		case "7":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_4_GameObject.SetActive(true);
			poison_Achivement_5_GameObject.SetActive(true);
			poison_Achivement_4_Inline_Image.color = color;
			poison_Achivement_4_button_Image.gameObject.SetActive(false);
			poison_Achivement_4_progress_Text.text = num2 + " / 100";
			poison_Achivement_4_Slider.maxValue = 100f;
			poison_Achivement_4_Slider.value = num2;
			if (num2 >= 100)
			{
				poison_Achivement_4_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				poison_Achivement_4_button_Image.gameObject.SetActive(true);
				poison_Achivement_4_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
				poison_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		case "8":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_5_GameObject.SetActive(true);
			poison_Achivement_6_GameObject.SetActive(true);
			poison_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			break;
		case "9":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_5_GameObject.SetActive(true);
			poison_Achivement_6_GameObject.SetActive(true);
			poison_Achivement_5_Inline_Image.color = color;
			poison_Achivement_5_button_Image.gameObject.SetActive(false);
			poison_Achivement_5_progress_Text.text = num2 + " / 300";
			poison_Achivement_5_Slider.maxValue = 300f;
			poison_Achivement_5_Slider.value = num2;
			if (num2 >= 300)
			{
				poison_Achivement_5_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				poison_Achivement_5_button_Image.gameObject.SetActive(true);
				poison_Achivement_5_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
				poison_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		case "10":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_6_GameObject.SetActive(true);
			poison_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			break;
		// Poison tier 6 is running against 999; at the target its claim button appears and redOne
		// is lit.
		case "11":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_6_GameObject.SetActive(true);
			poison_Achivement_6_Inline_Image.color = color;
			poison_Achivement_6_button_Image.gameObject.SetActive(false);
			poison_Achivement_6_progress_Text.text = num2 + " / 999";
			poison_Achivement_6_Slider.maxValue = 999f;
			poison_Achivement_6_Slider.value = num2;
			if (num2 >= 999)
			{
				poison_Achivement_6_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
				redOne.SetActive(true);
				poison_Achivement_6_button_Image.gameObject.SetActive(true);
				poison_Achivement_6_button_Image.sprite = Reward_Button_Sprite;
				poison_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
				poison_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			}
			break;
		case "12":
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_2_GameObject.SetActive(false);
			break;
		}
		// Quest_State drives five quest rows. Even values 2 to 10 mean quest value/2 has its
		// reward ready: its button returns with the reward sprite and menu entry 101, redOne is
		// lit, and the next row is shown. Odd values from 3 up mean every quest below (value+1)/2
		// is done: each is repainted by Quest_k_clear, and the rows up to the current quest are
		// shown. Example: 6 clears quests 1 and 2, shows rows 2 to 4, and offers the claim on
		// quest 3. Any value outside 0 to 11 matches no case.
		switch ("" + quest_Achievements["rows"][0]["Quest_State"]["N"])
		{
		// Quest 1 not accepted yet: only the indicator is lit.
		case "0":
			redOne.SetActive(true);
			break;
		// Quest 1 accepted and running: tinted, with its button hidden until the state reaches 2.
		case "1":
			quest_1_Inline_Image.color = color;
			quest_1_button_Image.gameObject.SetActive(false);
			break;
		// Quest 1 is still drawn as running but gets its claim button back. Row 2 is revealed
		// already, though quest 2 only counts as running after the claim moves the state to 3.
		case "2":
			redOne.SetActive(true);
			quest_1_Inline_Image.color = color;
			quest_1_button_Image.gameObject.SetActive(true);
			quest_1_button_Image.sprite = Reward_Button_Sprite;
			quest_1_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			quest_2_GameObject.SetActive(true);
			break;
		// Quest 1 paid: row 1 is repainted as done and row 2 shown running.
		case "3":
			quest_2_GameObject.SetActive(true);
			Quest_1_clear();
			break;
		// Quest 2 reward ready: row 1 done, rows 2 and 3 shown, and quest 2's claim button
		// restored.
		case "4":
			redOne.SetActive(true);
			Quest_1_clear();
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			quest_2_button_Image.gameObject.SetActive(true);
			quest_2_button_Image.sprite = Reward_Button_Sprite;
			quest_2_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			break;
		// Quests 1 and 2 paid; quest 3 is running.
		case "5":
			Quest_1_clear();
			Quest_2_clear();
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			break;
		case "6":
			redOne.SetActive(true);
			Quest_1_clear();
			Quest_2_clear();
			quest_4_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			quest_3_button_Image.gameObject.SetActive(true);
			quest_3_button_Image.sprite = Reward_Button_Sprite;
			quest_3_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			break;
		// Quests 1 to 3 paid; quest 4 is running.
		case "7":
			Quest_1_clear();
			Quest_2_clear();
			Quest_3_clear();
			quest_2_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_4_GameObject.SetActive(true);
			break;
		// Quest 4 reward ready: rows 2 to 5 shown and quest 4's claim button restored.
		case "8":
			redOne.SetActive(true);
			Quest_1_clear();
			Quest_2_clear();
			Quest_3_clear();
			quest_5_GameObject.SetActive(true);
			quest_4_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			quest_4_button_Image.gameObject.SetActive(true);
			quest_4_button_Image.sprite = Reward_Button_Sprite;
			quest_4_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			break;
		case "9":
			Quest_1_clear();
			Quest_2_clear();
			Quest_3_clear();
			Quest_4_clear();
			quest_2_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_4_GameObject.SetActive(true);
			quest_5_GameObject.SetActive(true);
			break;
		// Quest 5 reward ready: quests 1 to 4 are done and quest 5's claim button is restored.
		case "10":
			redOne.SetActive(true);
			Quest_1_clear();
			Quest_2_clear();
			Quest_3_clear();
			Quest_4_clear();
			quest_5_GameObject.SetActive(true);
			quest_4_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			quest_5_button_Image.gameObject.SetActive(true);
			quest_5_button_Image.sprite = Reward_Button_Sprite;
			quest_5_button_Text.text = "" + GameManager.gameManager.menu[101][GameManager.gameManager.nation];
			break;
		// Every quest paid: all five rows are repainted as done and shown.
		case "11":
			Quest_1_clear();
			Quest_2_clear();
			Quest_3_clear();
			Quest_4_clear();
			Quest_5_clear();
			quest_5_GameObject.SetActive(true);
			quest_4_GameObject.SetActive(true);
			quest_3_GameObject.SetActive(true);
			quest_2_GameObject.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Only swaps tab highlight colors: the achievement tab image gets the first color and the
	/// quest tab the second. Quest_Button applies the same pair the other way round, so after
	/// either call exactly one tab carries the first color.
	/// </summary>
	public void Achivement_Button()
	{
		Achivement_Button_Image.color = new Color(1f, 0.927f, 0.741f);
		Quest_Button_Image.color = new Color(0.7725f, 0.6705f, 0.498f);
	}

	/// <summary>
	/// Mirror of Achivement_Button: it gives the quest tab the first color and the achievement tab
	/// the second.
	/// </summary>
	public void Quest_Button()
	{
		Quest_Button_Image.color = new Color(1f, 0.927f, 0.741f);
		Achivement_Button_Image.color = new Color(0.7725f, 0.6705f, 0.498f);
	}

	/// <summary>
	/// Repaints quest row 1 as finished. It hides the action button, recolors the icon, inline
	/// image and both texts, writes localized menu entry 154 into the progress text at font size
	/// 48, and disables the text outline and button frame. It writes no server state, so callers
	/// must store Quest_State themselves. Every step sets a fixed value, so a repeated call leaves
	/// the same result.
	/// </summary>
	public void Quest_1_clear()
	{
		quest_1_button_Image.gameObject.SetActive(false);
		quest_1_Icon_Image.color = new Color(0.9725f, 0.949f, 0.3607f);
		quest_1_Inline_Image.color = new Color(0.6627f, 0.4901f, 0.3176f);
		quest_1_process_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_1_process_Text.fontSize = 48;
		quest_1_process_Text.text = "" + GameManager.gameManager.menu[154][GameManager.gameManager.nation];
		quest_1_Description_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_1_process_Text_Outline.enabled = false;
		quest_1_Button_Frame_Image.enabled = false;
	}

	/// <summary>
	/// Same finished-row repaint as Quest_1_clear, applied to quest row 2.
	/// </summary>
	public void Quest_2_clear()
	{
		quest_2_button_Image.gameObject.SetActive(false);
		quest_2_Icon_Image.color = new Color(0.9725f, 0.949f, 0.3607f);
		quest_2_Inline_Image.color = new Color(0.6627f, 0.4901f, 0.3176f);
		quest_2_process_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_2_process_Text.fontSize = 48;
		quest_2_process_Text.text = "" + GameManager.gameManager.menu[154][GameManager.gameManager.nation];
		quest_2_Description_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_2_process_Text_Outline.enabled = false;
		quest_2_Button_Frame_Image.enabled = false;
	}

	/// <summary>
	/// Same finished-row repaint, applied to quest row 3.
	/// </summary>
	public void Quest_3_clear()
	{
		quest_3_button_Image.gameObject.SetActive(false);
		quest_3_Icon_Image.color = new Color(0.9725f, 0.949f, 0.3607f);
		quest_3_Inline_Image.color = new Color(0.6627f, 0.4901f, 0.3176f);
		quest_3_process_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_3_process_Text.fontSize = 48;
		quest_3_process_Text.text = "" + GameManager.gameManager.menu[154][GameManager.gameManager.nation];
		quest_3_Description_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_3_process_Text_Outline.enabled = false;
		quest_3_Button_Frame_Image.enabled = false;
	}

	/// <summary>
	/// Same finished-row repaint, applied to quest row 4.
	/// </summary>
	public void Quest_4_clear()
	{
		quest_4_button_Image.gameObject.SetActive(false);
		quest_4_Icon_Image.color = new Color(0.9725f, 0.949f, 0.3607f);
		quest_4_Inline_Image.color = new Color(0.6627f, 0.4901f, 0.3176f);
		quest_4_process_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_4_process_Text.fontSize = 48;
		quest_4_process_Text.text = "" + GameManager.gameManager.menu[154][GameManager.gameManager.nation];
		quest_4_Description_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_4_process_Text_Outline.enabled = false;
		quest_4_Button_Frame_Image.enabled = false;
	}

	/// <summary>
	/// Same finished-row repaint for quest row 5, except that the icon image's color is not
	/// changed.
	/// </summary>
	public void Quest_5_clear()
	{
		quest_5_button_Image.gameObject.SetActive(false);
		quest_5_Inline_Image.color = new Color(0.6627f, 0.4901f, 0.3176f);
		quest_5_process_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_5_process_Text.fontSize = 48;
		quest_5_process_Text.text = "" + GameManager.gameManager.menu[154][GameManager.gameManager.nation];
		quest_5_Description_Text.color = new Color(0.25f, 0.18f, 0.11f);
		quest_5_process_Text_Outline.enabled = false;
		quest_5_Button_Frame_Image.enabled = false;
	}

	/// <summary>
	/// Refetches the row, caching it in quest_Achievements, and returns the whole Quest_State
	/// value, 0 to 11, through the implicit int-to-ObscuredInt conversion. It does not return a
	/// per-quest flag. It needs the row to exist, because indexing rows[0] on an empty array
	/// throws.
	/// </summary>
	public ObscuredInt Check_Quest_1()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		return int.Parse("" + quest_Achievements["rows"][0]["Quest_State"]["N"]);
	}

	/// <summary>
	/// Handles the quest 1 button in two roles. At state 0 it accepts the quest: it writes 1, shows
	/// row 1 as running, and raises check3 and main_Server_Chr_Select.quest_check. At state 2 it
	/// pays through Quest_Chr_Durabel_Coin, reveals row 2, repaints row 1 as done and writes 3. Any
	/// other state does nothing, not even a sound.
	/// </summary>
	public void Challenge_Quest_1()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		// quest_indate is refreshed here, so the Update below targets the current row even if
		// Check only inserted one.
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		ObscuredString obscuredString = ("" + quest_Achievements["rows"][0]["Quest_State"]["N"]);
		if (obscuredString == "0")
		{
			mainServer.mainSound.ButtonSound();
			Param param = new Param
			{
				{ "Quest_State", 1 }
			};
			// Only the listed column is changed; the counters and both achievement states keep
			// their stored values.
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
			quest_1_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
			quest_1_button_Image.gameObject.SetActive(false);
			redOne.SetActive(false);
			// check3 is set only here and is not read or reset anywhere in this class.
			check3 = true;
			mainServer.main_Server_Chr_Select.quest_check = true;
			return;
		}
		if (obscuredString == "2")
		{
			// The reward goes out before the state is written, so if the Update failed the stored
			// state would still be 2 and the claim would still be offered on the next sync.
			mainServer.mainSound.CoinSound();
			mainServer.Quest_Chr_Durabel_Coin();
			quest_2_GameObject.SetActive(true);
			Quest_1_clear();
			Param param2 = new Param
			{
				{ "Quest_State", 3 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			redOne.SetActive(false);
		}
	}

	/// <summary>
	/// Acts only at state 4. It pays through Quest_Chr_Duver_Coin, repaints row 2 as done, writes 5
	/// and sets mainServer.review_check. Row 3 is not revealed here; Check shows it on the next
	/// sync because state 5 activates it.
	/// </summary>
	public void Challenge_Quest_2()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		if (("" + quest_Achievements["rows"][0]["Quest_State"]["N"]) == "4")
		{
			mainServer.mainSound.CoinSound();
			mainServer.Quest_Chr_Duver_Coin();
			Quest_2_clear();
			Param param = new Param
			{
				{ "Quest_State", 5 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
			redOne.SetActive(false);
			mainServer.review_check = true;
		}
	}

	/// <summary>
	/// Acts only at state 6. It adds 9000 coins and reloads item_Json so that Coin_Update sees the
	/// new balance. It then builds the reward popup, repaints row 3 as done, and writes 7.
	/// </summary>
	public void Challenge_Quest_3()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		ObscuredString obscuredString = ("" + quest_Achievements["rows"][0]["Quest_State"]["N"]);
		if (obscuredString == "6")
		{
			mainServer.mainSound.CoinSound();
			mainServer.Increase_Coin(9000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			mainServer.warningPopUp.SetActive(true);
			// The StringBuilder belongs to mainServer_Potion and is shared. It is emptied before
			// composing and again after its text is copied into waringText, so no fragment carries
			// into the next message built with it.
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			// For "en" the text becomes the color tag, "Got ", menu entry 55, the closing tag, "
			// 9,000" and menu entry 163. For "zh_TW" the English prefix is dropped and the Chinese
			// word is inserted after the closing tag instead. Every other nation gets neither.
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			// The shown figure is a literal, separate from the 9000 passed to Increase_Coin, so
			// changing the reward means changing both.
			mainServer.mainServer_Potion.sb.Append(" 9,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Quest_3_clear();
			Param param = new Param
			{
				{ "Quest_State", 7 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
			redOne.SetActive(false);
		}
	}

	/// <summary>
	/// Acts only at state 8. It pays through Quest_Chr_Grand_Coin, repaints row 4 as done, and
	/// writes 9.
	/// </summary>
	public void Challenge_Quest_4()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		if (("" + quest_Achievements["rows"][0]["Quest_State"]["N"]) == "8")
		{
			mainServer.mainSound.CoinSound();
			mainServer.Quest_Chr_Grand_Coin();
			Quest_4_clear();
			Param param = new Param
			{
				{ "Quest_State", 9 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param);
			redOne.SetActive(false);
		}
	}

	/// <summary>
	/// Acts only at state 10. Unlike the other quest claims it writes an audit log. Previous_Gem is
	/// taken from mainServer.item_Json before Increase_Gem(350, false, true), item_Json is
	/// reloaded, and After_gem is added just before InsertLog, so the log pairs the balances seen
	/// before and after the payout.
	/// </summary>
	public void Challenge_Quest_5()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		if (("" + quest_Achievements["rows"][0]["Quest_State"]["N"]) == "10")
		{
			// The Param is built before the payout on purpose: Previous_Gem must hold the balance
			// as last loaded into item_Json, not the updated one.
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Quest" },
				{ "What_Achievement", "Challenge_Quest_5" },
				{ "Previous_Gem", "" + mainServer.item_Json["rows"][0]["gem"]["N"] }
			};
			mainServer.mainSound.CoinSound();
			mainServer.Increase_Gem(350, false, true);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Gem_Update();
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			// Unlike the coin messages, "Got " comes before the color tag. Non-English nations get
			// the item name in bold inside the color tag, and zh_TW also appends the bold Chinese
			// word. Example for a nation that is neither: color tag, <b>, menu entry 56, </b>,
			// </color>, " 350", menu entry 163.
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("<color=#AF17C3>");
			if (GameManager.gameManager.nation != "en")
			{
				mainServer.mainServer_Potion.sb.Append("<b>");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[56][GameManager.gameManager.nation]);
			if (GameManager.gameManager.nation != "en")
			{
				mainServer.mainServer_Potion.sb.Append("</b>");
			}
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("<b>獲得</b>");
			}
			mainServer.mainServer_Potion.sb.Append(" 350");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Quest_5_clear();
			Param param2 = new Param
			{
				{ "Quest_State", 11 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			redOne.SetActive(false);
			// Read after the reload above, so the logged value reflects the gem balance after
			// Increase_Gem.
			param.Add("After_gem", "" + mainServer.item_Json["rows"][0]["gem"]["N"]);
			// InsertLog is given an empty callback, so its result is ignored.
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
		}
	}

	/// <summary>
	/// Handles bird tier 1 in two roles. At state 1 with at least 10 birds it pays 500 coins, logs
	/// the change, writes state 2 with the count zeroed, and chains into tier 2. At state 0 it
	/// starts the tier by writing state 1. Unlike tiers 2 to 6, any other press only plays the
	/// button sound and shows no warning.
	/// </summary>
	public void Challenge_Bird_Achivement_1()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		// This is the only bird handler that rereads inDate. The tier 2 to 6 handlers depend on
		// the value cached here or by Check.
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		// Both conditions must hold. Example: a count of 10 with state 0 fails and falls through
		// to the start branch, which writes the count back to 0.
		if (num >= 10 && bird_Achievements_State == "1")
		{
			mainServer.mainSound.CoinSound();
			// The log Param captures Previous_Coin from the currently loaded item_Json before the
			// coins are added.
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_1" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			// item_Json is reloaded right after Increase_Coin, so Coin_Update and the After_Coin
			// field read the new balance.
			mainServer.Increase_Coin(500);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			// Each tier counts from 0 rather than from the running total. Example: 14 birds at
			// claim time leave 0 toward tier 2, not 4.
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 2 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			// Tier 1 is hidden and tier 3 shown; tier 2's row is not toggled here, and its buttons
			// get the white startable colors that Check uses for state 2.
			bird_Achivement_1_GameObject.SetActive(false);
			bird_Achivement_3_GameObject.SetActive(true);
			bird_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 500");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			// The chained call rereads the row. When it returns the values written above (state 2,
			// count 0), the tier 2 handler takes its start branch and writes state 3. One claim
			// therefore moves the track from 1 through 2 to 3, and the button sound follows the
			// coin sound.
			Challenge_Bird_Achivement_2();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			// Starting writes state 0 to 1 with the count reset. Progress text and slider are set
			// to zero, and the slider's maxValue is left as the scene or Check set it.
			if (bird_Achievements_State == "0")
			{
				redOne.SetActive(false);
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 1 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_1_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_1_button_Image.gameObject.SetActive(false);
				bird_Achivement_1_progress_Text.text = "0 / 10";
				bird_Achivement_1_Slider.value = 0f;
			}
		}
	}

	/// <summary>
	/// Same claim-or-start pattern for tier 2. At state 3 with at least 30 birds it pays 1000 coins
	/// and writes 4; at state 2 it starts the tier by writing 3. It does not reread inDate, so
	/// quest_indate must already hold the row key. Any other press shows the warning popup with
	/// menu entry 3.
	/// </summary>
	public void Challenge_Bird_Achivement_2()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		// Example: state 3 with 29 birds fails; because the state is not 2 it shows the warning. A
		// count of 30 pays.
		if (num >= 30 && bird_Achievements_State == "3")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_2" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(1000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 4 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			bird_Achivement_2_GameObject.SetActive(false);
			bird_Achivement_4_GameObject.SetActive(true);
			bird_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 1,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			// With the freshly written state 4 and count 0, the tier 3 handler starts tier 3 at
			// once, moving the state on to 5.
			Challenge_Bird_Achivement_3();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (bird_Achievements_State == "2")
			{
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 3 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_2_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_2_button_Image.gameObject.SetActive(false);
				// The slider briefly takes the fetched count and is then set to 0. The final
				// value, 0, matches the count just written.
				bird_Achivement_2_Slider.value = num;
				bird_Achivement_2_progress_Text.text = "0 / 30";
				bird_Achivement_2_Slider.value = 0f;
			}
			else
			{
				// Reached by any press that is neither a valid claim nor a valid start, for
				// example state 3 below 30 birds, or a track already past tier 2.
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Tier 3 of the bird track: a claim at state 5 with at least 50 birds pays 1500 coins and
	/// writes 6, then chains to tier 4. A start at state 4 writes 5, and other presses get the
	/// warning.
	/// </summary>
	public void Challenge_Bird_Achivement_3()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		if (num >= 50 && bird_Achievements_State == "5")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_3" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(1500);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 6 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			// Tier 3 is hidden and tier 5 shown; tier 4 gets the startable colors that match
			// Check's state 6.
			bird_Achivement_3_GameObject.SetActive(false);
			bird_Achivement_5_GameObject.SetActive(true);
			bird_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 1,500");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			// With state 6 and count 0 reread, the tier 4 handler starts tier 4 and writes 7.
			Challenge_Bird_Achivement_4();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (bird_Achievements_State == "4")
			{
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 5 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_3_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_3_button_Image.gameObject.SetActive(false);
				bird_Achivement_3_Slider.value = num;
				bird_Achivement_3_progress_Text.text = "0 / 50";
				bird_Achivement_3_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Tier 4: a claim at state 7 with at least 100 birds pays 3000 coins and writes 8, then chains
	/// to tier 5. A start at state 6 writes 7, and anything else gets the warning.
	/// </summary>
	public void Challenge_Bird_Achivement_4()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		if (num >= 100 && bird_Achievements_State == "7")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_4" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(3000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 8 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			bird_Achivement_4_GameObject.SetActive(false);
			bird_Achivement_6_GameObject.SetActive(true);
			bird_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 3,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Bird_Achivement_5();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (bird_Achievements_State == "6")
			{
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 7 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_4_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_4_button_Image.gameObject.SetActive(false);
				bird_Achivement_4_Slider.value = num;
				bird_Achivement_4_progress_Text.text = "0 / 100";
				bird_Achivement_4_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Tier 5: a claim at state 9 with at least 300 birds pays 9000 coins and writes 10, then
	/// chains to tier 6. A start at state 8 writes 9.
	/// </summary>
	public void Challenge_Bird_Achivement_5()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		if (num >= 300 && bird_Achievements_State == "9")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_5" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(9000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 10 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			// Tier 5 is hidden and only tier 6's buttons are recolored, since tier 6 is the last
			// row and no further one is activated.
			bird_Achivement_5_GameObject.SetActive(false);
			bird_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
			bird_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 9,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Bird_Achivement_6();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (bird_Achievements_State == "8")
			{
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 9 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_5_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_5_button_Image.gameObject.SetActive(false);
				bird_Achivement_5_Slider.value = num;
				bird_Achivement_5_progress_Text.text = "0 / 300";
				bird_Achivement_5_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Final bird tier: a claim at state 11 with at least 999 birds pays 27000 coins and writes 12,
	/// with no further chain. A start at state 10 writes 11. State 12 is terminal, and later
	/// presses here get the warning.
	/// </summary>
	public void Challenge_Bird_Achivement_6()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Bird_Count"]["N"]);
		bird_Achievements_State = "" + quest_Achievements["rows"][0]["Bird_Achievements_State"]["N"];
		if (num >= 999 && bird_Achievements_State == "11")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Bird_Achivement_6" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(27000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Bird_Achievements_State", 12 },
				{ "Bird_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			// Tier 6's row is hidden; after this no bird tier row is activated by the handlers.
			bird_Achivement_6_GameObject.SetActive(false);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 27,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (bird_Achievements_State == "10")
			{
				Param param3 = new Param
				{
					{ "Bird_Achievements_State", 11 },
					{ "Bird_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				bird_Achivement_6_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				bird_Achivement_6_button_Image.gameObject.SetActive(false);
				bird_Achivement_6_Slider.value = num;
				bird_Achivement_6_progress_Text.text = "0 / 999";
				bird_Achivement_6_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Handles poison tier 1 with the same two roles as bird tier 1, driven by Poison_Count and
	/// Poison_Achievements_State. A claim at state 1 with at least 10 pays 500 coins, writes 2 and
	/// chains to poison tier 2. A start at state 0 writes 1, and any other press only plays the
	/// sound.
	/// </summary>
	public void Challenge_Poison_Achivement_1()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		// Rereads inDate for the poison tier 2 to 6 handlers, which rely on this cached key.
		quest_indate = "" + quest_Achievements["rows"][0]["inDate"]["S"];
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 10 && poison_Achievements_State == "1")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_1" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(500);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			// Advances to state 2 and zeroes Poison_Count, so poison tier 2 counts fresh toward
			// 30.
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 2 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_1_GameObject.SetActive(false);
			poison_Achivement_3_GameObject.SetActive(true);
			poison_Achivement_2_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_2_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 500");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			// The chained tier 2 handler, seeing state 2 and count 0, starts tier 2 and writes 3.
			Challenge_Poison_Achivement_2();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "0")
			{
				redOne.SetActive(false);
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 1 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_1_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_1_button_Image.gameObject.SetActive(false);
				poison_Achivement_1_progress_Text.text = "0 / 10";
				poison_Achivement_1_Slider.value = 0f;
			}
		}
	}

	/// <summary>
	/// Poison tier 2: a claim at state 3 with at least 30 pays 1000 coins, writes 4 and chains. A
	/// start at state 2 writes 3, and other presses show the warning with menu entry 3.
	/// </summary>
	public void Challenge_Poison_Achivement_2()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 30 && poison_Achievements_State == "3")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_2" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(1000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 4 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_2_GameObject.SetActive(false);
			poison_Achivement_4_GameObject.SetActive(true);
			poison_Achivement_3_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_3_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 1,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Poison_Achivement_3();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "2")
			{
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 3 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_2_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_2_button_Image.gameObject.SetActive(false);
				poison_Achivement_2_Slider.value = num;
				poison_Achivement_2_progress_Text.text = "0 / 30";
				poison_Achivement_2_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Poison tier 3: a claim at state 5 with at least 50 pays 1500 coins, writes 6 and chains. A
	/// start at state 4 writes 5.
	/// </summary>
	public void Challenge_Poison_Achivement_3()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 50 && poison_Achievements_State == "5")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_3" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(1500);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 6 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_3_GameObject.SetActive(false);
			poison_Achivement_5_GameObject.SetActive(true);
			poison_Achivement_4_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_4_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 1,500");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Poison_Achivement_4();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "4")
			{
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 5 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_3_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_3_button_Image.gameObject.SetActive(false);
				poison_Achivement_3_Slider.value = num;
				poison_Achivement_3_progress_Text.text = "0 / 50";
				poison_Achivement_3_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Poison tier 4: a claim at state 7 with at least 100 pays 3000 coins, writes 8 and chains. A
	/// start at state 6 writes 7.
	/// </summary>
	public void Challenge_Poison_Achivement_4()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 100 && poison_Achievements_State == "7")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_4" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(3000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 8 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_4_GameObject.SetActive(false);
			poison_Achivement_6_GameObject.SetActive(true);
			poison_Achivement_5_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_5_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 3,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Poison_Achivement_5();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "6")
			{
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 7 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_4_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_4_button_Image.gameObject.SetActive(false);
				poison_Achivement_4_Slider.value = num;
				poison_Achivement_4_progress_Text.text = "0 / 100";
				poison_Achivement_4_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Poison tier 5: a claim at state 9 with at least 300 pays 6000 coins, compared with 9000 for
	/// the bird track, writes 10 and chains. A start at state 8 writes 9.
	/// </summary>
	public void Challenge_Poison_Achivement_5()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 300 && poison_Achievements_State == "9")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_5" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(6000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 10 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_5_GameObject.SetActive(false);
			poison_Achivement_6_button_Image.color = new Color(1f, 1f, 1f);
			poison_Achivement_6_button_Text.color = new Color(1f, 1f, 1f);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			// The literal must match the 6000 passed to Increase_Coin above; the two are not
			// linked.
			mainServer.mainServer_Potion.sb.Append(" 6,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			Challenge_Poison_Achivement_6();
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "8")
			{
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 9 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_5_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_5_button_Image.gameObject.SetActive(false);
				poison_Achivement_5_Slider.value = num;
				poison_Achivement_5_progress_Text.text = "0 / 300";
				poison_Achivement_5_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Final poison tier: a claim at state 11 with at least 999 pays 18000 coins and writes the
	/// terminal state 12 without chaining. A start at state 10 writes 11, and other presses get the
	/// warning.
	/// </summary>
	public void Challenge_Poison_Achivement_6()
	{
		quest_Achievements = Backend.GameInfo.GetPrivateContents("Quest_Achievements").GetReturnValuetoJSON();
		int num = int.Parse("" + quest_Achievements["rows"][0]["Poison_Count"]["N"]);
		poison_Achievements_State = "" + quest_Achievements["rows"][0]["Poison_Achievements_State"]["N"];
		if (num >= 999 && poison_Achievements_State == "11")
		{
			mainServer.mainSound.CoinSound();
			Param param = new Param
			{
				{ "Quest_Or_Achievement", "Achievement" },
				{ "What_Achievement", "Challenge_Poison_Achivement_6" },
				{ "Previous_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"] }
			};
			mainServer.Increase_Coin(18000);
			mainServer.item_Json = Backend.GameInfo.GetPrivateContents("item").GetReturnValuetoJSON();
			mainServer.Coin_Update();
			Param param2 = new Param
			{
				{ "Poison_Achievements_State", 12 },
				{ "Poison_Count", 0 }
			};
			Backend.GameInfo.Update("Quest_Achievements", quest_indate, param2);
			poison_Achivement_6_GameObject.SetActive(false);
			param.Add("After_Coin", "" + mainServer.item_Json["rows"][0]["coin"]["N"]);
			Backend.GameInfo.InsertLog("Quest_Achievements", param, delegate
			{
			});
			redOne.SetActive(false);
			mainServer.warningPopUp.SetActive(true);
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
			mainServer.mainServer_Potion.sb.Append("<color=#E06000>");
			if (GameManager.gameManager.nation == "en")
			{
				mainServer.mainServer_Potion.sb.Append("Got ");
			}
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[55][GameManager.gameManager.nation]);
			mainServer.mainServer_Potion.sb.Append("</color>");
			if (GameManager.gameManager.nation == "zh_TW")
			{
				mainServer.mainServer_Potion.sb.Append("獲得");
			}
			mainServer.mainServer_Potion.sb.Append(" 18,000");
			mainServer.mainServer_Potion.sb.Append("" + GameManager.gameManager.menu[163][GameManager.gameManager.nation]);
			mainServer.waringText.text = mainServer.mainServer_Potion.sb.ToString();
			mainServer.mainServer_Potion.sb.Remove(0, mainServer.mainServer_Potion.sb.Length);
		}
		else
		{
			mainServer.mainSound.ButtonSound();
			if (poison_Achievements_State == "10")
			{
				Param param3 = new Param
				{
					{ "Poison_Achievements_State", 11 },
					{ "Poison_Count", 0 }
				};
				Backend.GameInfo.Update("Quest_Achievements", quest_indate, param3);
				poison_Achivement_6_Inline_Image.color = new Color(0.3058f, 0.796f, 1f);
				poison_Achivement_6_button_Image.gameObject.SetActive(false);
				poison_Achivement_6_Slider.value = num;
				poison_Achivement_6_progress_Text.text = "0 / 999";
				poison_Achivement_6_Slider.value = 0f;
			}
			else
			{
				mainServer.warningPopUp.SetActive(true);
				mainServer.waringText.text = "" + GameManager.gameManager.menu[3][GameManager.gameManager.nation];
			}
		}
	}

	/// <summary>
	/// Sprite put on a tier or quest button when its reward is ready. Nothing in this class
	/// restores the button's previous sprite.
	/// </summary>
	[HideInInspector]
	public Sprite Reward_Button_Sprite;

	/// <summary>
	/// Per-tier widget set, repeated for bird tiers 1 to 6: the row object toggled as tiers
	/// advance, the inline image tinted while running, the button image and label, the progress
	/// text, and the slider. HideInInspector keeps these serialized but out of the Inspector, so
	/// they must be wired through scene data or other code before Awake runs.
	/// </summary>
	[HideInInspector]
	public GameObject bird_Achivement_1_GameObject;

    [HideInInspector]
    public Image bird_Achivement_1_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_1_button_Image;

    [HideInInspector]
    public Text bird_Achivement_1_button_Text;

    [HideInInspector]
    public Text bird_Achivement_1_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_1_Slider;

    [HideInInspector]
    public GameObject bird_Achivement_2_GameObject;

    [HideInInspector]
    public Image bird_Achivement_2_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_2_button_Image;

    [HideInInspector]
    public Text bird_Achivement_2_button_Text;

    [HideInInspector]
    public Text bird_Achivement_2_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_2_Slider;

    [HideInInspector]
    public GameObject bird_Achivement_3_GameObject;

    [HideInInspector]
    public Image bird_Achivement_3_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_3_button_Image;

    [HideInInspector]
    public Text bird_Achivement_3_button_Text;

    [HideInInspector]
    public Text bird_Achivement_3_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_3_Slider;

    [HideInInspector]
    public GameObject bird_Achivement_4_GameObject;

    [HideInInspector]
    public Image bird_Achivement_4_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_4_button_Image;

    [HideInInspector]
    public Text bird_Achivement_4_button_Text;

    [HideInInspector]
    public Text bird_Achivement_4_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_4_Slider;

    [HideInInspector]
    public GameObject bird_Achivement_5_GameObject;

    [HideInInspector]
    public Image bird_Achivement_5_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_5_button_Image;

    [HideInInspector]
    public Text bird_Achivement_5_button_Text;

    [HideInInspector]
    public Text bird_Achivement_5_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_5_Slider;

    [HideInInspector]
    public GameObject bird_Achivement_6_GameObject;

    [HideInInspector]
    public Image bird_Achivement_6_Inline_Image;

    [HideInInspector]
    public Image bird_Achivement_6_button_Image;

    [HideInInspector]
    public Text bird_Achivement_6_button_Text;

    [HideInInspector]
    public Text bird_Achivement_6_progress_Text;

    [HideInInspector]
    public Slider bird_Achivement_6_Slider;

    /// <summary>
    /// Same widget set for poison tiers 1 to 6; the poison switch and handlers address them exactly
    /// as the bird ones are addressed.
    /// </summary>
    [HideInInspector]
    public GameObject poison_Achivement_1_GameObject;

    [HideInInspector]
    public Image poison_Achivement_1_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_1_button_Image;

    [HideInInspector]
    public Text poison_Achivement_1_button_Text;

    [HideInInspector]
    public Text poison_Achivement_1_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_1_Slider;

    [HideInInspector]
    public GameObject poison_Achivement_2_GameObject;

    [HideInInspector]
    public Image poison_Achivement_2_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_2_button_Image;

    [HideInInspector]
    public Text poison_Achivement_2_button_Text;

    [HideInInspector]
    public Text poison_Achivement_2_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_2_Slider;

    [HideInInspector]
    public GameObject poison_Achivement_3_GameObject;

    [HideInInspector]
    public Image poison_Achivement_3_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_3_button_Image;

    [HideInInspector]
    public Text poison_Achivement_3_button_Text;

    [HideInInspector]
    public Text poison_Achivement_3_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_3_Slider;

    [HideInInspector]
    public GameObject poison_Achivement_4_GameObject;

    [HideInInspector]
    public Image poison_Achivement_4_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_4_button_Image;

    [HideInInspector]
    public Text poison_Achivement_4_button_Text;

    [HideInInspector]
    public Text poison_Achivement_4_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_4_Slider;

    [HideInInspector]
    public GameObject poison_Achivement_5_GameObject;

    [HideInInspector]
    public Image poison_Achivement_5_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_5_button_Image;

    [HideInInspector]
    public Text poison_Achivement_5_button_Text;

    [HideInInspector]
    public Text poison_Achivement_5_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_5_Slider;

    [HideInInspector]
    public GameObject poison_Achivement_6_GameObject;

    [HideInInspector]
    public Image poison_Achivement_6_Inline_Image;

    [HideInInspector]
    public Image poison_Achivement_6_button_Image;

    [HideInInspector]
    public Text poison_Achivement_6_button_Text;

    [HideInInspector]
    public Text poison_Achivement_6_progress_Text;

    [HideInInspector]
    public Slider poison_Achivement_6_Slider;

    /// <summary>
    /// Per-quest widget set for quests 1 to 5. The icon, description text, process text outline and
    /// button frame are touched only inside the matching Quest_k_clear repaint.
    /// </summary>
    [HideInInspector]
    public GameObject quest_1_GameObject;

    [HideInInspector]
    public Image quest_1_Inline_Image;

    [HideInInspector]
    public Image quest_1_button_Image;

    [HideInInspector]
    public Image quest_1_Icon_Image;

    [HideInInspector]
    public Text quest_1_button_Text;

    [HideInInspector]
    public Text quest_1_process_Text;

    [HideInInspector]
    public Outline quest_1_process_Text_Outline;

    [HideInInspector]
    public Text quest_1_Description_Text;

    [HideInInspector]
    public Image quest_1_Button_Frame_Image;

    [HideInInspector]
    public GameObject quest_2_GameObject;

    [HideInInspector]
    public Image quest_2_Inline_Image;

    [HideInInspector]
    public Image quest_2_button_Image;

    [HideInInspector]
    public Image quest_2_Icon_Image;

    [HideInInspector]
    public Text quest_2_button_Text;

    [HideInInspector]
    public Text quest_2_Description_Text;

    [HideInInspector]
    public Image quest_2_Button_Frame_Image;

    [HideInInspector]
    public Text quest_2_process_Text;

    [HideInInspector]
    public Outline quest_2_process_Text_Outline;

    [HideInInspector]
    public GameObject quest_3_GameObject;

    [HideInInspector]
    public Image quest_3_Inline_Image;

    [HideInInspector]
    public Image quest_3_button_Image;

    [HideInInspector]
    public Image quest_3_Icon_Image;

    [HideInInspector]
    public Text quest_3_button_Text;

    [HideInInspector]
    public Text quest_3_Description_Text;

    [HideInInspector]
    public Image quest_3_Button_Frame_Image;

    [HideInInspector]
    public Text quest_3_process_Text;

    [HideInInspector]
    public Outline quest_3_process_Text_Outline;

    [HideInInspector]
    public GameObject quest_4_GameObject;

    [HideInInspector]
    public Image quest_4_Inline_Image;

    [HideInInspector]
    public Image quest_4_button_Image;

    [HideInInspector]
    public Image quest_4_Icon_Image;

    [HideInInspector]
    public Text quest_4_button_Text;

    [HideInInspector]
    public Text quest_4_Description_Text;

    [HideInInspector]
    public Image quest_4_Button_Frame_Image;

    [HideInInspector]
    public Text quest_4_process_Text;

    [HideInInspector]
    public Outline quest_4_process_Text_Outline;

    [HideInInspector]
    public GameObject quest_5_GameObject;

    [HideInInspector]
    public Image quest_5_Inline_Image;

    [HideInInspector]
    public Image quest_5_button_Image;

    [HideInInspector]
    public Image quest_5_Icon_Image;

    [HideInInspector]
    public Text quest_5_button_Text;

    [HideInInspector]
    public Text quest_5_Description_Text;

    [HideInInspector]
    public Image quest_5_Button_Frame_Image;

    [HideInInspector]
    public Text quest_5_process_Text;

    [HideInInspector]
    public Outline quest_5_process_Text_Outline;

    /// <summary>
    /// Indicator object: Check switches it on for states that offer a start or claim, and the start
    /// and claim branches switch it off. Nothing in this class reads it.
    /// </summary>
    public GameObject redOne;

    /// <summary>
    /// Last fetched copy of the Quest_Achievements rows. It is overwritten by Check and by every
    /// handler before use.
    /// </summary>
    public JsonData quest_Achievements;

    /// <summary>
    /// Row key (inDate) that every Update here passes. It is set by Check, the quest handlers and
    /// both tier 1 handlers, and is not filled on Check's insert-only path.
    /// </summary>
    private ObscuredString quest_indate;

    /// <summary>
    /// Collaborator that supplies sounds, coin and gem changes, item_Json, the warning popup and
    /// its text, and the shared StringBuilder. Every claim path dereferences it.
    /// </summary>
    public MainServer mainServer;

    public Image Achivement_Button_Image;

    public Image Quest_Button_Image;

    public Setting setting;

    /// <summary>
    /// Set true when quest 1 is accepted; nothing in this class reads or resets it.
    /// </summary>
    public ObscuredBool check3;

    /// <summary>
    /// Cached bird track state string, refreshed from the row by Check and by each bird handler
    /// before it is compared.
    /// </summary>
    public ObscuredString bird_Achievements_State;

    /// <summary>
    /// Cached poison track state string, refreshed the same way by Check and the poison handlers.
    /// </summary>
    public ObscuredString poison_Achievements_State;
}

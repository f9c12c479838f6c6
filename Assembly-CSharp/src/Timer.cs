/*
 * Counts play time until the player clears the stage, shows it as minutes and seconds, and then
 * saves a best time in total seconds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text text;
    public ObscuredFloat timeCount = 0;
    public ObscuredInt min;

    public Player player;
    public Item item;
    void Update()
    {
        if(!player.stageClearCheck)
        {
            timeCount += Time.deltaTime;
            if (timeCount >= 60)
            {
                min++;
                // Subtracting 60 keeps the overflow, so 60.3 becomes 0.3.
                timeCount = timeCount - 60;
            }
            text.text = string.Format("{0:D2} : {1:D2}", min, (int)timeCount);
        }
    }

    public void End_update()
    {
        Debug.Log("min: " + min +" s: " + timeCount);
        // For example, 2 minutes and 15.5 seconds gives 135.5.
        timeCount = (int)min * 60 + timeCount;
        Debug.Log(timeCount);
        item.BestTimeSet();
        // Stops Update from counting further.
        this.enabled = false;
    }
}

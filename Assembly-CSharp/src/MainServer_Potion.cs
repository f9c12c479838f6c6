using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lobby's star and shield counters ("x N"). sb is the lobby's shared string builder: every
/// user empties it before and after use.
/// </summary>
public class MainServer_Potion : MonoBehaviour
{
    public MainServer mainServer;
    public Text star_text;
    public Text shield_text;
    [HideInInspector] public StringBuilder sb = new StringBuilder();

    void Start()
    {
        sb.Remove(0, sb.Length);
        sb.Append("x ");
        sb.Append(mainServer.item_Json["rows"][0]["Star"]["N"].ToString());
        star_text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        Shield_Update();
    }

    /// <summary>
    /// Shows the shield count of the item row that MainServer read last.
    /// </summary>
    public void Shield_Update()
    {
        sb.Remove(0, sb.Length);
        sb.Append("x ");
        sb.Append(mainServer.item_Json["rows"][0]["item"][0]["Shield"]["N"].ToString());
        shield_text.text = sb.ToString();
        sb.Remove(0, sb.Length);

        CheckZero();
    }

    /// <summary>
    /// Greys a counter that shows 0 and restores the others.
    /// </summary>
    public void CheckZero()
    {
        Grey(star_text);
        Grey(shield_text);
    }

    void Grey(Text text)
    {
        int count;
        int.TryParse(text.text.Replace("x", "").Trim(), out count);
        text.color = count == 0 ? new Color(0.33f, 0.33f, 0.33f, 1) : new Color(1, 1, 1, 1);
    }
}

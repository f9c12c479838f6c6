using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start button and its two sprites: the first on the main menu, the second on the floor select.
/// </summary>
public class ChageLevelImage : MonoBehaviour
{
    public Image StartButton;
    public Sprite StartFirstImage;
    public Sprite StartSecondImage;
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stage's floor labels in the settings and failure panels; Item writes both.
/// </summary>
public class Translation_Stage : MonoBehaviour
{
    public Text setting_floor;
    public Text tower_of_Failure;
}

/*
 * Tracks a touch button's state: pressed follows the pointer down and up, while check is set on
 * each press and cleared by JoyController.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CodeStage.AntiCheat.ObscuredTypes;

public class JoyButton : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    public ObscuredBool pressed;
    public ObscuredBool check;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
        check = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
    }
}

/*
 * Lets the user drag this object vertically with the mouse, clamps its local y between -294 and
 * -120 every frame, and snaps it back to its starting local position when the drag ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Drag : MonoBehaviour, IDragHandler, IEndDragHandler
{
    Vector3 origin;

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = new Vector3(transform.position.x, Input.mousePosition.y, transform.position.z);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        transform.localPosition = origin;
    }

    private void Start()
    {
        // origin is captured once, so OnEndDrag always returns to the position held at startup.
        origin = transform.localPosition;
    }

    private void Update()
    {
        if (transform.localPosition.y > -120)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, -120f, transform.localPosition.z);
        }
        else if (transform.localPosition.y < -294)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, -294f, transform.localPosition.z);
        }
    }
}

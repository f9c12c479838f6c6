/*
 * Scrolls the object left at 0.5 units per second and wraps it from local x below -14 back to 14,
 * looping forever.
 */
using UnityEngine;

public class FogController : MonoBehaviour
{
    private void Update()
    {
        if (transform.localPosition.x < -14)
        {
            transform.localPosition = new Vector3(14, transform.localPosition.y, transform.localPosition.z);
        }
        else
        {
            transform.Translate(Vector3.left * 0.5f * Time.deltaTime);
        }
    }
}

using UnityEngine;

/// <summary>
/// Eases its camera's height toward targetPosition.y, taking about smoothTime seconds (0 snaps).
/// x and z stay where the callers put them.
/// </summary>
public class CamraTracking : MonoBehaviour
{
    public Vector3 targetPosition;
    public float smoothTime = 0.3f;

    float velocity;

    void Update()
    {
        Vector3 position = transform.position;
        position.y = Mathf.SmoothDamp(position.y, targetPosition.y, ref velocity, smoothTime);
        transform.position = position;
    }
}

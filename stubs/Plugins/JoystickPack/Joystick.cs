// Stand-in for the Joystick Pack's on-screen stick: holds the stick's tilt, which the player sets.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    private Vector2 input = Vector2.zero;

    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    // Stand-in for a finger on the stick: each axis is clamped to -1..1 as the stick's range; (0, 0) lets go.
    public void SetInput(float horizontal, float vertical)
    {
        input = new Vector2(Mathf.Clamp(horizontal, -1f, 1f), Mathf.Clamp(vertical, -1f, 1f));
    }
}

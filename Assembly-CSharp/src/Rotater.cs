/*
 * Spins the object around its local Z axis at sr degrees per second, independent of frame rate.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Rotater : MonoBehaviour
{

    public ObscuredFloat sr = -1500.0f;
    void Update()
    {

        transform.Rotate(0, 0, sr * Time.deltaTime);
    }
}

using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class SkyboxRotator : MonoBehaviour
{   

    public ObscuredFloat RotationPerSecond = 1f; //회전 속도 float 형으로 변수명이 RotationPerSecond

    ObscuredBool _rotate;//회전 여부

    void Update()
    {
        // The angle grows with total elapsed time. At 1 per second, after 90 s it is 90.
        RenderSettings.skybox.SetFloat("_Rotation", Time.time * RotationPerSecond);
    }

}

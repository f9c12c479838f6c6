using UnityEngine;

public class FollowCam : MonoBehaviour
{
    public Transform target;
    public float height;
    public float dist = 17.51652f;
    /// <summary>
    /// The magnitude of the factor sets how fast LerpAngle follows the target angle each frame.
    /// </summary>
    public float smoothRoate = -1.0f;

    void Update()
    {
        float yAgnle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, Mathf.Abs(smoothRoate) * Time.deltaTime);
        float Xagnle = Mathf.LerpAngle(transform.eulerAngles.x, target.eulerAngles.x, Mathf.Abs(smoothRoate) * Time.deltaTime);

        Quaternion Rotation = Quaternion.Euler(Xagnle, yAgnle, 0);
        // Camera sits dist units behind the target along the rotated forward axis, raised by
        // height.
        transform.position = target.position - (Rotation * Vector3.forward * dist) + (Vector3.up * height);

        //카메라가 타겟 바라보도록함
        transform.LookAt(target);
    }


}

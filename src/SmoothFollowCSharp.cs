/*
 * A chase camera for the selected aircraft, chosen from all_target by Store_Manager.plane_number.
 * Every LateUpdate it eases its yaw toward the plane's yaw and its height toward the plane's
 * height plus height. It then sits distance units behind the plane along that yaw and looks at the
 * plane.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollowCSharp : MonoBehaviour
{
    public Transform[] all_target;
    private Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    void Start()
    {
        switch (Store_Manager.plane_number)
        {
            case 0:
                target = all_target[0];
                break;
            case 1:
                target = all_target[1];
                break;
            case 2:
                target = all_target[2];
                break;
            case 3:
                target = all_target[3];
                break;
            case 4:
                target = all_target[4];
                break;
            case 5:
                target = all_target[5];
                break;
            case 6:
                target = all_target[6];
                break;
        }
    }

    void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;

        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Only yaw is used to place the camera, so plane pitch and roll do not tilt the orbit.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        transform.LookAt(target);
    }
}

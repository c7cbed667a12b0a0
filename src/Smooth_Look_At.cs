/*
 * Orbits the camera around a target about the world up axis once per LateUpdate. Start picks
 * target_2 from target2 using Store_Manager.plane_number. If target is set it is used instead,
 * either by orbiting or by only looking at it. The step is per frame and not scaled by deltaTime,
 * and a timeScale of 0 stops the orbit.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
public class Smooth_Look_At : MonoBehaviour
{
    public Transform target;
    public Transform[] target2;
    private Transform target_2;
    public float damping = 6.0f;
    public bool smooth = true;
    public float OrbitDegrees;

    void Start()
    {
        // Indexes 0 to 6 select an entry; any other value leaves target_2 null, and the camera
        // then stays still.
        switch (Store_Manager.plane_number)
        {
            case 0:
                target_2 = target2[0];
                break;
            case 1:
                target_2 = target2[1];
                break;
            case 2:
                target_2 = target2[2];
                break;
            case 3:
                target_2 = target2[3];
                break;
            case 4:
                target_2 = target2[4];
                break;
            case 5:
                target_2 = target2[5];
                break;
            case 6:
                target_2 = target2[6];
                break;
        }
    }
    void Update()
    {

    }
    void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                transform.RotateAround(target.position, Vector3.up, OrbitDegrees * Time.timeScale / 1.1f);
            }
            else
            {
                transform.LookAt(target);
            }

        }
        else if (target_2)
        {

            // The orbit around the chosen plane is 100 times slower than the /1.1 rate used for
            // target.
            transform.RotateAround(target_2.position, Vector3.up, OrbitDegrees * Time.timeScale / 100);
            transform.LookAt(target_2);
        }
    }
}

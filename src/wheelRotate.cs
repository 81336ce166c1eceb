using UnityEngine;

/// <summary>
/// Turns a wheel about its axle each frame while enabled.
/// </summary>
public class wheelRotate : MonoBehaviour
{
    public float speed = 360;

    void Update()
    {
        transform.rotation = transform.rotation * Quaternion.AngleAxis(speed * Time.deltaTime, Vector3.right);
    }
}

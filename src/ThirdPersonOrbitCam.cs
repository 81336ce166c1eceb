using UnityEngine;

/// <summary>
/// The third-person camera: CameraRotate is set once the player has turned the camera, and
/// camerabool once camera control is switched on.
/// </summary>
public class ThirdPersonOrbitCam : MonoBehaviour
{
    public static bool CameraRotate;
    public static bool camerabool;
    public float horizontalAimingSpeed = 6;
    public float verticalAimingSpeed = 6;
}

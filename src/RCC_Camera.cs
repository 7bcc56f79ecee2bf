using UnityEngine;

/// <summary>
/// The player camera, set by RCC_CameraConfig.SetCameraSettings.
/// </summary>
public class RCC_Camera : MonoBehaviour {

	public float TPSDistance;		//	Distance between camera and the car.
	public float TPSHeight;		//	Height of the camera based on Y axis.

}

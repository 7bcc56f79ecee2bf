using UnityEngine;

/// <summary>
/// Distance and height are computed once in Awake, before SetCameraSettings can copy them.
/// </summary>
public class RCC_CameraConfig : MonoBehaviour {

	public bool automatic = true;							                            //	Automatic height and distance value for the camera?

	public float distance = 10f;									                            //	Distance between camera and the car.
	public float height = 5f;									                            //	Height of the camera based on Y axis.

	Bounds combinedBounds;									                                //	Combined bounds of the all car meshes.

	/// <summary>
	/// We are automatically detecting height and distance values as vehicle is spawning, so it won't require any manual initialization.
	/// </summary>
	private void Awake () {

        //	If automatic height and distance is enabled, setting camera distances based on combined bounds extent.
        if (automatic) {
			
			//	Storing original rotation of the vehicle.
			Quaternion originalRotation = transform.rotation;

			//	Resetting rotation to origin to get exact values of the bounds.
			transform.rotation = Quaternion.identity;

            // Worked example: a largest half-size of 2.5 gives distance 3 and height 1.25; at 1.5
            // height would be 0.75, raised to 1.
            distance = MaxBoundsExtent(transform) * 1.2f;
            height = MaxBoundsExtent(transform) * 0.5f;

            // Keeps the camera at least one unit high for small vehicles.
            if (height < 1f)
                height = 1f;
            
            //	Resetting rotation to original.
            transform.rotation = originalRotation;
			
		}

	}

	/// <summary>
	/// Sets camera distances if camera is already on the scene.
	/// </summary>
	public void SetCameraSettings(){
		
		//	Finding main camera.
		RCC_Camera Camera = FindObjectOfType<RCC_Camera>();
		
		//	Returning if camera == null;
		if (!Camera)
			return;
		
		//	Setting distances.
		Camera.TPSDistance = distance;
		// Only the first RCC_Camera found is updated; with none in the scene nothing changes.
		Camera.TPSHeight = height;

	}

    /// <summary>
    /// Extracting combined bounds of the transform, excluding trail renderers, and effects.
    /// </summary>
    public static float MaxBoundsExtent(Transform obj) {

        // Array of renderers.
        Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();

        // With no mesh renderers the default zero-size Bounds remains, so the result is 0,
        // distance becomes 0 and height falls back to 1.
        var combinedBounds = new Bounds();
        var encapsulated = false;

        foreach (Renderer r in renderers) {

            // We are excluding trail renderers, and effects. We are only using meshes.
            if (r as TrailRenderer || r as ParticleSystemRenderer)
                continue;

            if (!encapsulated) {

                // Storing the first bounds as combined bounds.
                encapsulated = true;
                // Seeding from the first kept renderer, not the default Bounds, keeps the world
                // origin out of the union; encapsulating into new Bounds() would stretch it to
                // (0,0,0).
                combinedBounds = r.bounds;

            } else {

                // Otherwise encapsulates combined bounds.
                combinedBounds.Encapsulate(r.bounds);

            }

        }

        // Max extent.
        return Mathf.Max(combinedBounds.extents.x, combinedBounds.extents.y, combinedBounds.extents.z);

    }

}

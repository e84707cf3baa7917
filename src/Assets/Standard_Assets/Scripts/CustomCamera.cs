using UnityEngine;

/// <summary>
/// Follows the target from behind at a fixed distance and height. It can also orbit to a side view
/// and ease the field of view between two values.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class CustomCamera : MonoBehaviour {
	public bool SecondaryView=false;
	public bool ZoomIn=false;
	
	public int AngleDifference=120;
	
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 0.5f;
	public float zoomDamping=1.0f;
	Transform secondaryViewTarget;
	Transform primaryViewTarget;
	public float normalFieldOfView=60;
	public float zoomStateFieldOfView=50;
	
	float CurrentFieldOfView=60;
	
	float DesiredFieldOfView=60;
	
	
	
	
	
	
	
	
	
	
	
	// Place the script in the Camera-Control group in the component menu


void Start()
{

	
	
	GameObject newTarget = new GameObject("GO");
	
    // The helper object is parented to the target at zero offset, so it moves with the target but
    // can carry its own yaw for the side view.
    secondaryViewTarget = newTarget.transform; // create a new target so that from side look we need not use actual target
    secondaryViewTarget.parent = target;
    secondaryViewTarget.localPosition =Vector3.zero;
   
   
// The helper's local yaw is offset by roughly AngleDifference degrees, so following it places the
// camera at that angle around the target.
secondaryViewTarget.localRotation = Quaternion.Euler( target.forward+new Vector3(0,AngleDifference,0));

// Keep the real target, because LateUpdate overwrites target every frame.
primaryViewTarget=target;



}



	// LateUpdate is called once per frame
	void LateUpdate () {
		
		
		// Reassigned every frame, so setting target after Start has no lasting effect.
		target=SecondaryView?secondaryViewTarget:primaryViewTarget;
		// Early out if we don't have a target
		if (!target)
			return;
		
		CurrentFieldOfView=camera.fieldOfView;
		
		
		
		if(ZoomIn)
		DesiredFieldOfView=zoomStateFieldOfView;
		else
		DesiredFieldOfView=normalFieldOfView;
		// Frame-rate-scaled easing that only approaches the goal. From 60 to 50 at damping 1 and
		// 60 fps, the first frame moves about 0.17 degrees.
		camera.fieldOfView=Mathf.Lerp(CurrentFieldOfView,DesiredFieldOfView,zoomDamping * Time.deltaTime);
		
		
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Uses only the damped yaw, so the target's pitch and roll never move the camera.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3 (transform.position.x ,currentHeight, transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
	}
}

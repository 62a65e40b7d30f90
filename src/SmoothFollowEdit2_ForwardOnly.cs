using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowEdit2_ForwardOnly : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float rotationDampingStatic = 3.0f;
	public float DampingModifier = 10.0f;
	// Place the script in the Camera-Control group in the component menu

	public virtual void LateUpdate ()
	{
		if (!target) {
			return;
		}
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;


		// Steering cuts damping fivefold so the camera lags in turns. Example: 3 becomes 0.6, and
		// forward input with modifier 10 makes it 6. The value persists across frames.
		if (Input.GetAxis("Horizontal") != 0 && rotationDamping >= 0.7f) {
				rotationDamping = rotationDamping * 0.2f;
		} else if (Input.GetAxis("Vertical") > 0 && rotationDamping <= 0.7f) {
				rotationDamping = rotationDamping * DampingModifier;
		}


		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Subtracting the rotated forward puts the camera distance units behind the target's
		// heading.
		transform.position = transform.position - currentRotation * Vector3.forward * distance;

		var tempPosition = transform.position;
		tempPosition.y = currentHeight;	
		transform.position = tempPosition;

		// Always look at the target
		transform.LookAt (target);
	}
	public virtual void Main()
	{
	}
}

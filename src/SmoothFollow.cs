using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	// Place the script in the Camera-Control group in the component menu




	public virtual void LateUpdate ()
	{
		// Early out if we don't have a target
		if (!target) {
			return;
		}

		// Calculate the current rotation angles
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
		// Subtracting the rotated forward puts the camera distance units behind the heading: yaw 0
		// and distance 10 give z minus 10.
		transform.position = transform.position - currentRotation * Vector3.forward * distance;

		var tempPosition = transform.position;
		tempPosition.y = currentHeight;	
		// Height is set separately so it damps at its own rate.
		transform.position = tempPosition;

		// Always look at the target
		transform.LookAt (target);
	}
	public virtual void Main()
	{
	}
}

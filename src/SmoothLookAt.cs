using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{

	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;

	// Place the script in the Camera-Control group in the component menu



	public virtual void LateUpdate ()
	{
		if (target) {
			if (smooth) {
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation (target.position - transform.position);
				// Slerp by damping times deltaTime: at 60 fps with damping 6, each frame closes a
				// tenth of the gap.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * damping);
			} else {
				// Just lookat
				transform.LookAt (target);
			}
			
		}
	}

	public virtual void Start ()
	{
		// Make the rigid body not change rotation
		if (rigidbody) {
			// Stops physics from rotating the body, so only this script turns it.
			rigidbody.freezeRotation = true;
		}
	}
	public virtual void Main()
	{
	}
}

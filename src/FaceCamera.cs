/*
 * Turns the object each frame toward myObjLook, re-fetching the object tagged MainCamera when
 * myMainCamera is 1, the constructor's default.
 */
using System;
using UnityEngine;
[Serializable]
public class FaceCamera : MonoBehaviour
{
	public GameObject myObjLook;
	public int myMainCamera; // 1 -for only one  
	// Update is called once per frame
	
	public FaceCamera ()
	{
		myMainCamera = 1;
	}

	public void Update ()
	{
		if (myMainCamera == 1) {
			myObjLook = GameObject.FindWithTag ("MainCamera");
		}
		//-------------------------------------
		transform.LookAt (myObjLook.transform);
		var tempRotation = transform.rotation;
		// Clearing the quaternion's x and z components leaves only a turn about y, so the object
		// stays upright.
		tempRotation.x = 0;
		transform.rotation = tempRotation;
		
		tempRotation = transform.rotation;
		tempRotation.z = 0;
		transform.rotation = tempRotation;
	}
	public virtual void Main()
	{
	}
}

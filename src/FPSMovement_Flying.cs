/*
 * Moves the CharacterController each frame at speed, strafing from Horizontal and moving forward
 * from Vertical, or always forward when myAutoSwitch is nonzero.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSMovement_Flying : MonoBehaviour
{
	
	public float speed = 25.0f;
	private Vector3 moveDirection = Vector3.zero;
	public float gravity = 20.0f;
	public int rotateSpeed = 100;
	public int myAutoSwitch; //0-off //1-on

	public void Update ()
	{
		CharacterController characterController = (CharacterController)GetComponent (typeof(CharacterController));
		if (myAutoSwitch == 0) {
			moveDirection = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
		} else {
			moveDirection = new Vector3 (Input.GetAxis ("Horizontal"), 0, 1);
		}

		// Input is built in local space and turned to world space, so movement follows the
		// object's facing.
		moveDirection = transform.TransformDirection (moveDirection);
		moveDirection *= speed;
		characterController.Move (moveDirection * Time.deltaTime);
	}
	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerMovement : MonoBehaviour
{
	public float speed = 25.0f;
	private Vector3 moveDirection = Vector3.zero;
	public float gravity = 20.0f;
	public int rotateSpeed = 100;
	private bool grounded = false;
	
	public float myStandSpeedAnim = 1.0f; //how fast the standing animation plays
	public float myWalkSpeedAnim = 1.0f; //how fast the running animation plays
	
	public String myWalking;
	public String myStanding;
	
	public Animation myPlayerAnim;

	//THIS SCRIPT PERFORMS A COUPLE OF FUNCTIONS:
	//rotates player around
	//runs players running or standing still animation depending on wasd pressed
	//moves player
	//applies gravity

	public void Update ()
	{
		CharacterController characterController = (CharacterController)GetComponent (typeof(CharacterController));
		//1. Run the animation i.e. load animation clip into activity monitor
		//2. Setting speed anim plays
		
		myPlayerAnim[myWalking].speed = myWalkSpeedAnim; //sets frames per second anim plays for walking
		myPlayerAnim[myStanding].speed = myStandSpeedAnim; //sets frames per second anim plays for standing
		
		if (Input.GetAxis ("Vertical") != 0) {
			myPlayerAnim.Play (myWalking);//using name String so don't have to use myPlayerAnim["literally the name of animation made"]
	    } else {
			myPlayerAnim.Play (myStanding);
		 } 
		
		// Horizontal input turns the player instead of strafing, at rotateSpeed degrees a second.
		transform.Rotate (0, rotateSpeed * (Time.deltaTime * Input.GetAxis ("Horizontal")), 0); //rotates player
		
		moveDirection = new Vector3 (0, -1 * gravity, Input.GetAxis ("Vertical"));
		
		moveDirection = transform.TransformDirection (moveDirection);
	      
		// Gravity is multiplied by speed as well: at defaults the pull is 500 units a second down
		// against 25 forward.
		moveDirection *= speed; //running speed
	
		characterController.Move (moveDirection * Time.deltaTime);
		
	}
	public virtual void Main()
	{
	}
}

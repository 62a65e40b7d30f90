using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerMovement_CameraRelative : MonoBehaviour
{
	public float speed = 5.0f; //speed player moves
	private Vector3 moveDirection = Vector3.zero; //positions always vectors
	public float gravity = 3.0f; //grips character to floor
	public int rotateSpeed = 100;
 
	public float myStandSpeedAnim = 1.0f; //how fast the standing animation plays
	public float myWalkSpeedAnim = 1.0f; //how fast the running animation plays

	public String myWalking; //walking animation
	public String myStanding; //standing animation
	public Animation myPlayerAnim;

	public Transform myCameraTransform; //the camera controlling player
	
	public int mySideScrollerSwitch; //if turned on (which it is when switch = 1) then enable sidescroller - set up player move left-right only
	
	//THIS SCRIPT PERFORMS THE FOLLOWING FUNCTIONS:
	//updates speed of the animations
	//1. Run the animation i.e. load animation clip into activity monitor
	//2. Setting speed anim plays - uses the var values above
	//stops the animation when wasd not pressed - plays animation when wasd is pressed
	//the player moves in the x and z axis - because of camera, player only ever faces forwards in z axis
	//if you don't press wasd, then player falls using gravity
	//player rotates backwards or forwards depending on where camera is looking, so aways seems to move in direction it's facing

	
	public Vector3 tempTarget;
	
	public void Update ()
	{
		CharacterController characterController = (CharacterController)GetComponent (typeof(CharacterController));
		
		// Animation is optional; movement still works without it.
		if (myPlayerAnim != null) { //first make sure anim isn't empty
			myPlayerAnim[myWalking].speed = myWalkSpeedAnim; //sets frames per second anim plays for walking
			myPlayerAnim[myStanding].speed = myStandSpeedAnim; //sets frames per second anim plays for standing
			
			if (Input.GetAxis ("Vertical") != 0 || Input.GetAxis ("Horizontal") != 0) {
				myPlayerAnim.Play (myWalking);//using name String so don't have to use myPlayerAnim["literally the name of animation made"]
			} else {
				myPlayerAnim.Play (myStanding);
			} //play myStanding anim
		}
		
		//sidescroller up and down - only forwards and backwards - no strafing - there is no camera Transform perpendicular
		//thing - it's the same as default unity camera.transform - (forwards + backwards only)
		
		if (mySideScrollerSwitch == 0) {
			// Camera forward includes its pitch, so a tilted camera gives tempTarget a vertical
			// part.
			tempTarget = myCameraTransform.forward * Input.GetAxis ("Vertical") + myCameraTransform.right * Input.GetAxis ("Horizontal");
		} else if (mySideScrollerSwitch == 1) {
			// Side-scroller mode drops forward input; any other switch value leaves tempTarget at
			// its last value.
			tempTarget = myCameraTransform.right *  Input.GetAxis("Horizontal");
		}
		
		if (tempTarget != Vector3.zero) { //player moves
			// Turns at most rotateSpeed degrees a second, converted to radians. The 1000 step lets
			// the length change freely.
			moveDirection = Vector3.RotateTowards (moveDirection, this.tempTarget, rotateSpeed * Mathf.Deg2Rad * Time.deltaTime, 1000);
			// Normalized so that speed alone sets the step length.
			moveDirection = moveDirection.normalized;
			transform.rotation = Quaternion.LookRotation (moveDirection);
			Vector3 tempVector = transform.forward * this.speed;
			// Forward's y is overwritten with the pull: at defaults each step is forward x and z
			// times speed 5, with y of -3.
			tempVector.y = -1 * gravity; //-1 * gives yourself and other characters adequate weight to stay on the floor!
			characterController.Move (tempVector * Time.deltaTime);
		} else if (tempTarget == Vector3.zero) {
			// When there is no input, gravity is applied alone and is not scaled by speed.
			characterController.Move (new Vector3(0, -1 * gravity, 0) * Time.deltaTime); //keep player on floor with gravity if not pressing wasd
		}
	}
	public virtual void Main()
	{
	}
}

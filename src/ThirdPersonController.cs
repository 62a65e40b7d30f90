/*
 * Moves a character relative to a camera. Input along the camera's forward and right axes sets a
 * target direction; the character turns toward it, faces it and walks at speed while always
 * sinking by gravity. Walking or standing animation plays from the same input.
 */
using System;
using UnityEngine;




// Require a character controller to be attached to the same game object

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class ThirdPersonController : MonoBehaviour
{

	public float speed;

	private Vector3 moveDirection;

	public float gravity;

	public int rotateSpeed;

	public float myStandSpeedAnim;

	public float myWalkSpeedAnim;

	public string myWalking;

	public string myStanding;

	public Animation myPlayerAnim;

	public Transform myCameraTransform;

	public ThirdPersonController()
	{
		speed = 5f;
		moveDirection = Vector3.zero;
		gravity = 3f;
		rotateSpeed = 100;
		myStandSpeedAnim = 1f;
		myWalkSpeedAnim = 1f;
	}
	public virtual  void Update()
	{
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		// The speeds are reapplied every frame, so changes to the two speed fields take effect
		// while running.
		myPlayerAnim[myWalking].speed = myWalkSpeedAnim;
		myPlayerAnim[myStanding].speed = myStandSpeedAnim;
		if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
		{
			myPlayerAnim.Play(myWalking);
		}
		else
		{
			myPlayerAnim.Play(myStanding);
		}
		Vector3 movement = myCameraTransform.forward * Input.GetAxis("Vertical") + myCameraTransform.right * Input.GetAxis("Horizontal");
		if (movement != Vector3.zero)
		{
			// Turns at most rotateSpeed degrees a second toward the input direction.
			moveDirection = Vector3.RotateTowards(moveDirection, movement, rotateSpeed * Mathf.Deg2Rad * Time.deltaTime, 1000);
			// Normalising makes speed independent of how far the input is pushed, so half or
			// diagonal input moves as fast as full input.
			moveDirection = moveDirection.normalized;
			transform.rotation = Quaternion.LookRotation(moveDirection);
			Vector3 heightMove = transform.forward * speed;
			// The vertical part is replaced outright, so the character sinks at a steady gravity
			// units a second instead of accelerating.
			heightMove.y = -1 * gravity;
			controller.Move(heightMove * Time.deltaTime);

		}
		else
		{
			if (movement == Vector3.zero)
			{
				// Idle falls at 3 units a second, as while walking.
				controller.Move(new Vector3(0, -1 * gravity, 0) * Time.deltaTime);
			}
		}

	}
	public virtual  void Main()
	{
	}
}

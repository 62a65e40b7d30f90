/*
 * Drives a character controller: horizontal input turns it at rotateSpeed degrees a second, and it
 * always moves forward while vertical input moves it up or down.
 */
using System;
using UnityEngine;



[Serializable]
[RequireComponent(typeof(CharacterController))]
public class TankController : MonoBehaviour
{

	public int speed;

	private Vector3 moveDirection;

	public float gravity;

	public int rotateSpeed;

	private bool grounded;

	public TankController()
	{
		speed = 25;
		moveDirection = Vector3.zero;
		gravity = 20f;
		rotateSpeed = 100;
	}
	public virtual  void Update()
	{
		CharacterController myController = (CharacterController) GetComponent(typeof(CharacterController));
		myController.transform.Rotate(0, rotateSpeed * (Time.deltaTime * Input.GetAxis("Horizontal")), 0);
		// With z fixed at 1, forward speed is 25 units a second; full vertical input adds 25 up or
		// down in local space.
		moveDirection = new Vector3(0, Input.GetAxis("Vertical"), 1);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		myController.Move(moveDirection * Time.deltaTime);
	}
	public virtual  void Main()
	{
	}
}

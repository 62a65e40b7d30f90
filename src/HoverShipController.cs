/*
 * Flies a rigidbody ship each physics step: constant forward thrust, yaw torque from the
 * horizontal axis and lift from the vertical axis, then limits spin and levels roll.
 */
using System;
using UnityEngine;


[Serializable]
public class HoverShipController : MonoBehaviour
{

	public int mySpeed;

	public int myTurnSpeed;

	public float myMaxTurnSpeed;

	public Vector3 myEuler;

	public Quaternion rotConvert;

	public HoverShipController()
	{
		mySpeed = 10;
		myTurnSpeed = 2;
		myMaxTurnSpeed = 6f;
	}
	public virtual  void Start()
	{
	}
	public virtual  void FixedUpdate()
	{
		gameObject.rigidbody.AddRelativeForce(Vector3.forward * mySpeed, ForceMode.Force);
		gameObject.rigidbody.AddRelativeTorque(Vector3.up * myTurnSpeed * Input.GetAxis("Horizontal"), ForceMode.Force);
		gameObject.rigidbody.AddRelativeForce(Vector3.up * mySpeed * Input.GetAxis("Vertical"), ForceMode.Force);
		// Inside the ±0.1 dead zone yaw spin is cancelled, so the ship stops turning as soon as
		// steering is released.
		if (Input.GetAxis("Horizontal") <= 0.1f && Input.GetAxis("Horizontal") >= -0.1f)
		{
			Vector3 angularVelocity = rigidbody.angularVelocity;
			angularVelocity.y = 0;
			rigidbody.angularVelocity = angularVelocity;
		}
		// Angular velocity is in radians per second, so yaw is capped at ±6 rad/s in either
		// direction.
		if (rigidbody.angularVelocity.y > myMaxTurnSpeed)
		{
			Vector3 angularVelocity = rigidbody.angularVelocity;
			angularVelocity.y = myMaxTurnSpeed;
			rigidbody.angularVelocity = angularVelocity;
		}
		if (rigidbody.angularVelocity.y < -myMaxTurnSpeed)
		{
			Vector3 angularVelocity = rigidbody.angularVelocity;
			angularVelocity.y = -myMaxTurnSpeed;
			rigidbody.angularVelocity = angularVelocity;
		}
		// Only z is eased; x and y are written back as read.
		myEuler = transform.eulerAngles;
		// Eases roll back toward zero each step, the short way round.
		myEuler.z = Mathf.LerpAngle(myEuler.z, 0, Time.deltaTime);
		rotConvert = Quaternion.Euler(myEuler);
		transform.rotation = rotConvert;
	}
	public virtual  void Main()
	{
	}
}

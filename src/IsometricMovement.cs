using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class IsometricMovement : MonoBehaviour
{
	public float speed = 25.0f;
	public float gravity = 20.0f;
	public int rotateSpeed = 100;

	private Vector3 moveDirection = Vector3.zero;

	public void Update ()
	{
		CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));

		// Inputs are negated, so movement runs opposite to the object's local axes.
		moveDirection = new Vector3 (-1 * Input.GetAxis ("Horizontal"), -1 * gravity, -1 * Input.GetAxis ("Vertical"));
		moveDirection = transform.TransformDirection (moveDirection);

		// Normalizing after adding gravity lets the downward part dominate: with gravity 20, one
		// unit of input is about 5% of the step.
		controller.Move (moveDirection.normalized * speed * Time.deltaTime);
	}
	public virtual void Main()
	{
	}
}

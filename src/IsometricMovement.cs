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
		// Only the input is normalized, so it moves at speed; gravity pulls apart from it.
		moveDirection = new Vector3 (-1 * Input.GetAxis ("Horizontal"), 0, -1 * Input.GetAxis ("Vertical")).normalized * speed;
		moveDirection.y = -1 * gravity;
		moveDirection = transform.TransformDirection (moveDirection);

		controller.Move (moveDirection * Time.deltaTime);
	}
	public virtual void Main()
	{
	}
}

/*
 * Every three seconds adds torque about world x. The integer Random.Range excludes its maximum, so
 * -4 to 3 plus 7 gives a whole-number strength from 3 to 10.
 */
using System;
using UnityEngine;


[Serializable]
public class RandomTorque : MonoBehaviour
{

	public float myMovementSpeed;

	public int myMovementRandom;

	public float myTimer;

	public int myTimerLimit;

	public RandomTorque()
	{
		myMovementSpeed = 7f;
		myMovementRandom = 4;
		myTimerLimit = 3;
	}
	public virtual  void FixedUpdate()
	{
		myTimer += Time.deltaTime;
		if (myTimer >= myTimerLimit)
		{
			myTimer = 0;
			int randomSpeedMod = (int) (UnityEngine.Random.Range(-myMovementRandom, myMovementRandom) + myMovementSpeed);
			rigidbody.AddTorque(Vector3.right * randomSpeedMod);
		}
	}
	public virtual  void Main()
	{
	}
}

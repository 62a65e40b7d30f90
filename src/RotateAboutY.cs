/*
 * Spins the object about its own y axis at myTurnSpeed degrees per second, 100 by default.
 */
using System;
using UnityEngine;
[Serializable]
public class RotateAboutY : MonoBehaviour
{
	
	public float myTurnSpeed;
	
	
	public RotateAboutY ()
	{
		myTurnSpeed = 100;
	}

	public void Update ()
	{
		transform.Rotate (0, myTurnSpeed * Time.deltaTime, 0);
	}
	public virtual void Main()
	{
	}
}

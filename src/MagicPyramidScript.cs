/*
 * Spins the object each frame about the axis given by myXAxis, myYAxis and myZAxis at
 * myRotateSpeed degrees per second, by default 30 about y.
 */
using System;
using UnityEngine;
[Serializable]
public class MagicPyramidScript : MonoBehaviour
{
	public int myRotateSpeed;
	public int myXAxis;
	public int myYAxis;
	public int myZAxis;
	
	
	public MagicPyramidScript ()
	{
		myRotateSpeed = 30;
		myYAxis = 1;
	}

	public void Update ()
	{
		Vector3 tempVector = new Vector3(myXAxis, myYAxis, myZAxis);
    	transform.Rotate(tempVector* myRotateSpeed* Time.deltaTime);
    }
	public virtual void Main()
	{
	}
}

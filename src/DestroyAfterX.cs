/*
 * Accumulates frame time and destroys its own GameObject once myLimit seconds, 2 by default, have
 * passed.
 */
using System;
using UnityEngine;
[Serializable]
public class DestroyAfterX : MonoBehaviour
{

	//destroy me after x seconds
	public float myTimer = 0;
	public float myLimit = 2;

	public void Update ()
	{

		myTimer += Time.deltaTime;
		
		if (myTimer >= myLimit) {
			Destroy (this.gameObject);
		}
	}
	public virtual void Main()
	{
	}
}

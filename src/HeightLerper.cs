/*
 * Raises the object from minimum to maximum height over myTime seconds and holds z at 0; Lerp
 * clamps its fraction, so after 5 seconds it stays at 2.
 */
using System;
using UnityEngine;


[Serializable]
public class HeightLerper : MonoBehaviour
{

	public float minimum;

	public float maximum;

	public float myTime;

	public float myTimer;

	public HeightLerper()
	{
		maximum = 2f;
		myTime = 5f;
	}
	public virtual  void Update()
	{
		myTimer += Time.deltaTime;
		transform.position = new Vector3(transform.position.x, Mathf.Lerp(minimum, maximum, myTimer / myTime), 0);
	}
	public virtual  void Main()
	{
	}
}

/*
 * Fires on the left mouse button with a cooldown. A shot plays the sound, casts a ray through the
 * cursor and destroys a hit Monster with a pop effect. myGunshotSwitch then stays 1 for
 * myGunshotLimit seconds, so holding the button fires every 0.7 s.
 */
using System;
using UnityEngine;



[Serializable]
public class xAstro_Shooting : MonoBehaviour
{

	public int myGunshotSwitch;

	public AudioClip myShootSound;

	public GameObject myPop;

	public Camera myCamera;

	//resets the switch for shooting explosion gfx after a certain amount of time in seconds
	public float myTimer;

	// the difference between time between shootings
	public float myGunshotLimit;

	public Transform myGunshotPoint;

	public AudioSource myAudioSource;

	public xAstro_Shooting()
	{
		myGunshotLimit = 0.7f;
	}
	public virtual  void Update()
	{
		if (Input.GetMouseButton(0) && myGunshotSwitch == 0)
		{
			if (myShootSound != null)
			{
				myAudioSource.PlayOneShot(myShootSound);
			}
			Ray rayCast = myCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit rayInfo;
			// Rays reach 10000 units, and the first hit must be tagged Monster, so nearer objects
			// block shots.
			float rayDist = 10000;
			if (Physics.Raycast(rayCast, out rayInfo, rayDist) && rayInfo.transform.gameObject.tag == "Monster")
			{
				Instantiate(myPop, rayInfo.transform.position, rayInfo.transform.rotation);
				Destroy(rayInfo.transform.gameObject);
			}
			myGunshotSwitch = 1;
		}
		if (myGunshotSwitch == 1)
		{
			myTimer += Time.deltaTime;
			if (myTimer >= myGunshotLimit)
			{
				myGunshotSwitch = 0;
				myTimer = 0;
			}
		}
	}
	public virtual  void Main()
	{
	}
}

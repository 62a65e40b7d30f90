using System;
using UnityEngine;
[Serializable]
public class DoorChange : MonoBehaviour
{
	//moves the player from room-to-room
	//can move the camera around the world as well + change where the player is facing in the world (in case world is rotated)
	
	public GameObject myDestination; //player
	public GameObject myCameraDestination; //camera
	public GameObject myOptionalPlayerRotation; //the direction the camera, player is facing

	public virtual void OnTriggerEnter (Collider other)
	{
		
		// Looked up on every trigger, so the camera must be tagged MainCamera whenever a camera
		// destination is set.
		GameObject myCameraObj = GameObject.FindWithTag ("MainCamera");
	    
		if (other.gameObject.tag == "Player") {
						
			if(myDestination != null ) //move player + camera
			{
				other.transform.position = myDestination.transform.position;
				
				// Rotation only applies when the player is also moved.
				if(myOptionalPlayerRotation != null)//so can point dude different direction
				{
					other.transform.rotation = myOptionalPlayerRotation.transform.rotation;
				}
			}
			
			// The camera moves independently of the player destination; either one or both may be
			// left empty.
			if(myCameraDestination != null) // move camera
			{
				myCameraObj.transform.position = myCameraDestination.transform.position;;
				myCameraObj.transform.rotation = myCameraDestination.transform.rotation;
			} 
						
		}
	}
	public virtual void Main()
	{
	}
}

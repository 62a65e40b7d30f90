using System;
using UnityEngine;
[Serializable]
public class MoveTowardsPlayer : MonoBehaviour
{
	public int myRange;
	public float mySpeed;
	public float gravity;
	private Vector3 monsterDirection = Vector3.zero;
	public GameObject myPlayer; // I WILL FIND YOU!
	
	public MoveTowardsPlayer ()
	{
		myRange = 30;
		mySpeed = 5.0f;
		gravity = 20;
	}

	public void Update ()
	{	//using distance between points, I can check if this is happening
		CharacterController myController = (CharacterController)GetComponent (typeof(CharacterController));
		myPlayer = GameObject.FindWithTag("Player");
		//--------------------
	
		if (myPlayer != null) {
			var mydistance = Vector3.Distance(transform.position, myPlayer.transform.position);
			
			// Chases only within myRange units (30 by default); beyond that it stands still and no
			// gravity is applied.
			if (mydistance < myRange) {
				// note: doesn't use simplemove as that was causing physics error (nad was unnecessary)
				//move in facing direction
				transform.LookAt(myPlayer.transform);
				// Zeroing the x and z parts keeps only the turn about y, so the enemy stays
				// upright while facing the player.
				var tempRotation = transform.rotation;
				tempRotation.x = 0;	
				transform.rotation = tempRotation;
		
				tempRotation = transform.rotation;
				tempRotation.z = 0;	
				transform.rotation = tempRotation;
			
				// A forward step of 1 and a downward pull of gravity, both scaled by mySpeed: at
				// defaults, 5 forward and 100 down per second.
				monsterDirection = new Vector3(0, -1 * gravity, 1);
		
		
				monsterDirection = transform.TransformDirection( monsterDirection );
				monsterDirection *= mySpeed;
		
				myController.Move( monsterDirection * Time.deltaTime );
			}
		}
	}
	public virtual void Main()
	{
	}
}

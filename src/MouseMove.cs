/*
 * Click-to-move: a left click raycasts from the main camera and replaces any Waypoint-tagged
 * object with a new myWaypoint at the hit point, and each frame the CharacterController faces and
 * walks toward whichever Waypoint exists.
 */
using System;
using UnityEngine;
[Serializable]
public class MouseMove : MonoBehaviour
{
	public float mySpeed;
	public GameObject myWaypoint;
	
	
	public MouseMove ()
	{
		mySpeed = 8;
	}

	public void Update ()
	{
		CharacterController myController = (CharacterController)gameObject.GetComponent (typeof(CharacterController));
		var myWaypointObj = GameObject.FindWithTag ("Waypoint"); //waypoint solution
		
		if (myWaypointObj != null) {
			// The target keeps this object's own y, so it only turns about y.
			myController.transform.LookAt(new Vector3(myWaypointObj.transform.position.x, myController.transform.position.y, myWaypointObj.transform.position.z));
			myController.SimpleMove (gameObject.transform.forward * mySpeed);
		}
		
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 200)) {
				if (hit.collider.gameObject.tag != "Player") {		
					if (myWaypointObj != null) {
			  			Destroy (myWaypointObj);
				  }
				
				//instantiates waypoint at mouse-ray-contact
				Instantiate (myWaypoint, hit.point, Quaternion.identity);
				// The spawned copy is found on later frames only if myWaypoint carries the
				// Waypoint tag.
				myController.transform.LookAt(new Vector3(hit.point.x, myController.transform.position.y, hit.point.z));
				myController.SimpleMove (gameObject.transform.forward * mySpeed);
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}

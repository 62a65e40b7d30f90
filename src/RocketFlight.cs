using System;
using UnityEngine;
[Serializable]
public class RocketFlight : MonoBehaviour
{
	public static int rotationx; //public static - can access from other scripts
	public static float rotationy;
	public static float rotationz;
	public float positionx;
	public static float positiony;
	public float positionz;
	public float acceleration;

	public float myVertSpeed = 80.0f;
	public float mySpinSpeed = 80.0f;
	
	public static float speed = 0; //speed same as acceleration
	public float rightleftsoft; //soft value both for vertical and horizontal
	public float rightleftsoftabs; //only for vertical
	public float divesalto;
	public float diveblocker; //for trying to switch direction midair
	
	public void Update ()
	{
		// These statics hold the state of whichever rocket updated last, so several instances
		// overwrite each other.
		rotationx = (int)this.transform.eulerAngles.x; //works better when I set var as int - RESULTS ARE GENERALLY BETWEEN 0-360
		rotationy = this.transform.eulerAngles.y;
		rotationz = this.transform.eulerAngles.z; //z axis
		
		positionx = this.transform.position.x; //positive := left --- negative := right
		
		positiony = this.transform.position.y;
		
		positionz = this.transform.position.z;
		//positiv := back -- negative := forewards
		
		//------------------------------------------------
		this.transform.Rotate(0, Time.deltaTime * 100 * rightleftsoft, 0, Space.Self);
		// Input is damped by rightleftsoftabs and diveblocker; when they sum to 1, roll and pitch
		// input have no effect.
		this.transform.Rotate(0,0, Time.deltaTime * mySpinSpeed * (1 - rightleftsoftabs - diveblocker) * Input.GetAxis("Vertical") * 1);

	  	this.transform.Rotate(Time.deltaTime * mySpinSpeed * (1 - rightleftsoftabs - diveblocker) * Input.GetAxis("Horizontal") * 1, 0,0); //forwards and backwards
		// Moves along local y using last frame's speed, because speed is refreshed from
		// acceleration only afterward.
		this.transform.Translate(0, RocketFlight.speed/20 * Time.deltaTime, 0); //flies forwards
		
		RocketFlight.speed = acceleration; //for set-variable speed
	}
	public virtual void Main()
	{
	}
}

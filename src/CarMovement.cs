/*
 * Drives a four-wheel car: a scalar speed is grown by throttle, decayed without it and clamped,
 * then sent to all wheels as torque signed by the Vertical axis while the front wheels steer.
 * Engine pitch tracks speed; extra downward force and speed-based drag act on the rigidbody.
 */
using System;
using UnityEngine;
[Serializable]
public class CarMovement : MonoBehaviour
{
	public float speed;
	
	public float acceleration = 2;
   	public float maxSpeed = 70;
    public float turnSpeed = 50;
    public float gravity = 20;
    public float maxTurnSpeed = 175;
    public float myCentreGravity = 150;
	
	//wheels
	public WheelCollider wheelFL, wheelFR, wheelBL, wheelBR;
	public AudioSource myAudioSource;
 	public AudioClip myEngineNoise;
 	
	public virtual void Start ()
	{
		Vector3 tempCenterOfMass = rigidbody.centerOfMass;
		tempCenterOfMass.y -= 1;
		rigidbody.centerOfMass = tempCenterOfMass;
		
		// Sets the scene-wide gravity, so every rigidbody falls at myCentreGravity, not only this
		// car.
		Physics.gravity = new Vector3(0,-myCentreGravity,0);//pushes car downwards on a surface
	}

	public void Update ()
	{
		//-------------------------------------------------------------
		//audio
	   if (speed > 0) /* start engine */
		{
		   // Pitch rises with speed: speed 10 plays at normal pitch 1.
		   myAudioSource.pitch = speed / 10;
	       myAudioSource.clip = myEngineNoise;
	       if (!myAudioSource.isPlaying)
	       {
	           myAudioSource.Play();
	       }
		} else {
		   myAudioSource.Stop();
		}
	
	   //---------------------------------------------------
	   // add speed
	   
	  if(Input.GetAxis("Vertical") != 0 )
		 {		 		
			if(Input.GetAxis("Vertical") > 0) //forwards
			{
				// Growth scales with speed, so a speed of zero stays zero; the Horizontal step
				// below is what lifts it.
				speed = speed + (speed* Time.deltaTime); 
			}else 
				{
					speed = speed + (speed* Time.deltaTime*2);
				}
			
		 } else
		   {
		 		// With no throttle, speed drops by 20 times deltaTime of itself: at deltaTime 0.02
		 		// it loses 40% per frame.
		 		speed = speed - ((speed* Time.deltaTime)*20);
		 	}
		
		if(speed < 0)
		{
		 	speed = 0;
		}
		
		if(speed > maxSpeed) // going too fast
		{
			speed = maxSpeed;
		}
		
		if(Input.GetAxis("Horizontal") != 0)
		{ /* works on dpad or analog stick (window - keys) */
			// Added after the clamp, so this frame's torque can use up to maxSpeed plus 1.
			speed = speed + 1;
		}
		
		 //add rotation
     	wheelFL.steerAngle = 25 * Input.GetAxis("Horizontal");
     	wheelFR.steerAngle = 25 * Input.GetAxis("Horizontal");
    	// for four wheel drive
     	wheelFL.motorTorque = speed * Input.GetAxis("Vertical");
     	wheelFR.motorTorque = speed * Input.GetAxis("Vertical");
     	wheelBL.motorTorque = speed * Input.GetAxis("Vertical");
     	wheelBR.motorTorque = speed * Input.GetAxis("Vertical");
     	// release brakes
     	wheelFL.brakeTorque = 0;
     	wheelFR.brakeTorque = 0;
     	wheelBL.brakeTorque = 0;
     	wheelBR.brakeTorque = 0;
		
		//simulates gravity
		rigidbody.AddForce(0, -1 * gravity, 0);
		
    	rigidbody.drag = rigidbody.velocity.magnitude / 550;
 	}
	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;
[Serializable]
public class Footsteps : MonoBehaviour
{
	public AudioSource myAudioSource; // can play footstep sound based on player input

	//footsteps - should be played when player toggles axis up, but no activity then silent again
	
    //play footstep audio
    //sync to vertical movement

	public void Update ()
	{
		// Pause rather than Stop lets the clip resume where it left off; the isPlaying check
		// avoids restarting it every frame.
		if (Input.GetAxis ("Vertical") == 0) {
			myAudioSource.Pause ();
		} else if (Input.GetAxis ("Vertical") != 0 && !myAudioSource.isPlaying) {
			myAudioSource.Play ();
		}
	}
	public virtual void Main()
	{
	}
}

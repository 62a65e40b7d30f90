/*
 * Runs a timed intro, then lets the player swap the rabbit for a UFO and back. Update steps
 * myCounter through stages 0 to 5, and each stage waits a set time on myTimer before showing the
 * next line of myScript. Stage 1 turns off the title and orbit camera and turns on the follow
 * camera and text. From stage 1 on, OnGUI shows one of two buttons, chosen by myUFOSwitch.
 */
using System;
using UnityEngine;


[Serializable]
public class IntroSequence : MonoBehaviour
{

	public RotateAboutY myIntroCamRotate;

	public SmoothLookAt myIntroCamLookat;

	public SmoothFollowEdit myCamFollow;

	public float myTimer;

	public int myCounter;

	public GUITexture myGUITitle;

	public GUIText myGUIText;

	public string[] myScript;

	public Texture2D myUFOButton;

	public Texture2D myRabbitButton;

	public GameObject myUFO;

	public PlayerMovement myPlayerMovement;

	public Footsteps myFootsteps;

	public GameObject myRabbit;

	public int myUFOSwitch;

	public CharacterController myRabbitController;

	public SkinnedMeshRenderer myRabbitMesh;

	public AudioSource myFootstepsAudio;

	public virtual  void Update()
	{
		myTimer += Time.deltaTime;
		// Each stage resets myTimer, so the waits add up: 6 s to stage 1, then 7, 6, 8 and 8
		// seconds, reaching stage 5 after 35 s.
		if (myTimer >= 6 && myCounter == 0)
		{
			myTimer = 0;
			myCounter = 1;
			myGUITitle.enabled = false;
			myIntroCamRotate.enabled = false;
			myIntroCamLookat.enabled = false;
			myCamFollow.enabled = true;
			myGUIText.enabled = true;
		}
		if (myTimer >= 7 && myCounter == 1)
		{
			myTimer = 0;
			myCounter = 2;
			myGUIText.text = myScript[1];
		}
		if (myTimer >= 6 && myCounter == 2)
		{
			myTimer = 0;
			myCounter = 3;
			myGUIText.text = myScript[2];
		}
		if (myTimer >= 8 && myCounter == 3)
		{
			myTimer = 0;
			myCounter = 4;
			myGUIText.text = myScript[3];
		}
		if (myTimer >= 8 && myCounter == 4)
		{
			myTimer = 0;
			myCounter = 5;
			myGUIText.text = myScript[4];
		}
	}
	public virtual  void OnGUI()
	{
		GUI.depth = -1;
		GUIStyle myStyle = GUIStyle.none;
		if (myCounter >= 1)
		{
			if (myUFOSwitch == 0)
			{
				// Sits centred at five-sixths of the screen width; pressing it spawns a UFO at the
				// rabbit, parents the rabbit to it and disables its movement, footsteps, character
				// controller and mesh.
				if (GUI.Button(new Rect(Screen.width * 5 / 6 - myUFOButton.width / 2, Screen.height * 2 / 3, myUFOButton.width, myUFOButton.height), myUFOButton, myStyle))
				{
					myUFOSwitch = 1;
					GameObject ufo = (GameObject) Instantiate(myUFO, myRabbit.gameObject.transform.position, myRabbit.gameObject.transform.rotation);
					myPlayerMovement.enabled = false;
					myFootsteps.enabled = false;
					myRabbit.gameObject.transform.parent = ufo.gameObject.transform;
					myRabbitController.enabled = false;
					myRabbitMesh.enabled = false;
					myFootstepsAudio.Pause();
				}
			}
			if (myUFOSwitch == 1)
			{
				if (GUI.Button(new Rect(myUFOButton.width / 2, Screen.height * 2 / 3, myRabbitButton.width, myRabbitButton.height), myRabbitButton, myStyle))
				{
					myUFOSwitch = 0;
					myRabbit.gameObject.transform.parent = null;
					myPlayerMovement.enabled = true;
					myFootsteps.enabled = true;
					myRabbitController.enabled = true;
					myRabbitMesh.enabled = true;
					// FindWithTag returns a single object tagged UFO, and that one is destroyed.
					GameObject destroyUFO = GameObject.FindWithTag("UFO");
					Destroy(destroyUFO);
				}
			}
		}
	}
	public virtual  void Main()
	{
	}
}

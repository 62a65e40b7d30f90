/*
 * Counts down from 60, one step per second, on a GUI text. On reaching zero it shows two end
 * messages, swaps the avatar texture and stops the audio source; mySwitch makes that happen once.
 */
using System;
using UnityEngine;



[Serializable]
public class CountdownHud : MonoBehaviour
{

	public int myCounter;

	public float myTimer;

	public GUIText myGUIText;

	public GUITexture myEndMessage1;

	public GUITexture myEndMessage2;

	public GUITexture myAvatar;

	public Texture2D myNexAvatar;

	public int mySwitch;

	public AudioSource myAudioSource;

	public CountdownHud()
	{
		myCounter = 60;
	}
	public virtual  void Start()
	{
		myGUIText.material.color = Color.black;
	}
	public virtual  void Update()
	{
		myGUIText.text = myCounter.ToString();
		if (myCounter != 0)
		{
			myTimer += Time.deltaTime;
			if (myTimer >= 1)
			{
				myCounter -= 1;
				// Resetting to zero drops any overshoot past one second.
				myTimer = 0;
			}
		}
		if (myCounter == 0 && mySwitch == 0)
		{
			myEndMessage1.enabled = true;
			myEndMessage2.enabled = true;
			myAvatar.texture = myNexAvatar;
			myAudioSource.Stop();
			mySwitch = 1;
		}
	}
	public virtual  void Main()
	{
	}
}

/*
 * Runs a ten-second countdown once enabled. Each frame it counts the generators that are gone;
 * when all are, it shows the door, spawns a pop effect and removes itself. If the count reaches
 * zero first, it pops and destroys itself, the player and every remaining generator, then shows
 * the game-over text.
 */
using System;
using UnityEngine;



[Serializable]
public class xAstro_CompScript : MonoBehaviour
{

	public GameObject[] myGenerators;

	public MeshRenderer myDoorMesh;

	public GameObject myPop;

	public int myCounter;

	public float myTimer;

	public TextMesh myTimerText;

	public GameObject myPlayer;

	public GUIText myGameOverText;

	public xAstro_CompScript()
	{
		myCounter = 10;
	}
	public virtual  void Update()
	{
		int destroyedCount = 0;
		for (int k = 0; k < myGenerators.Length; k++)
		{
			// Unity's overloaded equality makes destroyed objects compare equal to null, so
			// removed generators count here; an empty array counts as all destroyed at once.
			if (myGenerators[k] == null)
			{
				destroyedCount += 1;
			}
		}
		if (destroyedCount == myGenerators.Length)
		{
			myDoorMesh.enabled = true;
			Instantiate(myPop, transform.position, Quaternion.identity);
			// Destroy takes effect at end of frame, so return before the countdown below can end
			// the game this frame.
			Destroy(gameObject);
			return;
		}
		myTimer += Time.deltaTime;
		if (myTimer >= 1)
		{
			myCounter -= 1;
			myTimer = 0;
		}
		myTimerText.text = myCounter.ToString();
		if (myCounter == 0)
		{
			Instantiate(myPop, transform.position, Quaternion.identity);
			Destroy(gameObject);
			Instantiate(myPop, myPlayer.transform.position, Quaternion.identity);
			Destroy(myPlayer);
			for (int k = 0; k < myGenerators.Length; k++)
			{
				if (myGenerators[k] != null)
				{
					Instantiate(myPop, myGenerators[k].transform.position, Quaternion.identity);
					Destroy(myGenerators[k]);
				}
				myGameOverText.enabled = true;
			}
		}
	}
	public virtual  void Main()
	{
	}
}

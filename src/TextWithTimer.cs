/*
 * Shows the myString entries in turn on a GUI text, each held for its matching myStringTime
 * seconds; the timer stops once the last entry is reached.
 */
using System;
using UnityEngine;



[Serializable]
public class TextWithTimer : MonoBehaviour
{

	public GUIText myGuiText;

	public string[] myString;

	public float[] myStringTime;

	public float myTimer;

	public int myCounter;

	public virtual  void Update()
	{
		if (myCounter < myString.Length - 1)
		{
			myTimer += Time.deltaTime;
		}
		if (myTimer >= myStringTime[myCounter])
		{
			myTimer = 0;
			myCounter += 1;
		}
		myGuiText.text = myString[myCounter];
	}
	public virtual  void Main()
	{
	}
}

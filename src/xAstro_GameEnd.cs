/*
 * Shows the ending graphic when an object tagged Player enters this trigger.
 */
using System;
using UnityEngine;



[Serializable]
public class xAstro_GameEnd : MonoBehaviour
{

	public GUITexture myEndingGFX;

	public virtual  void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			myEndingGFX.enabled = true;
		}
	}
	public virtual  void Main()
	{
	}
}

/*
 * Enables the linked countdown script when an object tagged Player enters this trigger, which
 * starts its countdown.
 */
using System;
using UnityEngine;



[Serializable]
public class xAstro_TurnOnCompScript : MonoBehaviour
{

	public xAstro_CompScript myCompScript;

	public virtual  void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			myCompScript.enabled = true;
		}
	}
	public virtual  void Main()
	{
	}
}

/*
 * Removes any trigger-entering object tagged Berry and, when an audio source is assigned, plays
 * the berry clip once.
 */
using System;
using UnityEngine;



[Serializable]
public class BerryCollector : MonoBehaviour
{

	public AudioSource myAudioSource;

	public AudioClip myBerryClip;

	public virtual  void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Berry")
		{
			Destroy(other.gameObject);
			if (myAudioSource != null)
			{
				myAudioSource.PlayOneShot(myBerryClip);
			}
		}
	}
	public virtual  void Main()
	{
	}
}

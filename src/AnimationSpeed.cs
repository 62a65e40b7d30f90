/*
 * Each frame sets the playback speed of the animation's default clip to myNewAnimSpeed.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimationSpeed : MonoBehaviour
{
	
	public float myNewAnimSpeed = 1;

	public virtual void Start ()
	{
	}

	public void Update ()
	{
		animation [animation.clip.name].speed = this.myNewAnimSpeed;
	}
	public virtual void Main()
	{
	}
}

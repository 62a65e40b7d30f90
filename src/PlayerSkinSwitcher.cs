/*
 * Picks the player's material texture each frame. While the linked shooting script's switch is 1
 * it uses the shooting texture; otherwise it uses walking when either movement axis is non-zero
 * and standing when both are zero. Without a shooting script only walking and standing are used.
 */
using System;
using UnityEngine;



[Serializable]
public class PlayerSkinSwitcher : MonoBehaviour
{

	public Texture2D myAstroStandGFX;

	public Texture2D myAstroWalkGFX;

	public Texture2D myAstroShootGFX;

	public xAstro_Shooting myAstroShootScript;

	public virtual  void Update()
	{
		if (myAstroShootScript != null)
		{
			if (myAstroShootScript.myGunshotSwitch == 1)
			{
				renderer.material.mainTexture = myAstroShootGFX;
			}
			else
			{
				if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
				{
					renderer.material.mainTexture = myAstroWalkGFX;
				}
				else
				{
					renderer.material.mainTexture = myAstroStandGFX;
				}
			}
		}
		else
		{
			if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
			{
				renderer.material.mainTexture = myAstroWalkGFX;
			}
			else
			{
				renderer.material.mainTexture = myAstroStandGFX;
			}
		}
	}
	public virtual  void Main()
	{
	}
}

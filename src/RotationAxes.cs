/*
 * Lists which mouse axes drive rotation: both, horizontal only, or vertical only.
 */
using System;
using UnityEngine;


[Serializable]
public enum RotationAxes
{
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2,
}

/*
 * Hides the system cursor and, while myMouseLock is 0, draws cursorImage at the mouse each GUI
 * pass; a value of 1 locks the cursor instead.
 */
using System;
using UnityEngine;
[Serializable]
public class CustomMouse : MonoBehaviour
{
	
	public UnityEngine.Texture cursorImage;
	public int myMouseLock = 0;
	public int myMouseOffsetX = 9;
	public int myMouseOffsetY = 13;

	public virtual void Start ()
	{
		Screen.showCursor = false;
	}

	public virtual void OnGUI ()
	{
		if(myMouseLock == 0) {
			GUI.depth = -20;
			Vector3 mousePos = Input.mousePosition;			
			// GUI y runs downward, unlike mouse y, so it is flipped via Screen.height.
			Rect rect = new Rect(mousePos.x - myMouseOffsetX, Screen.height - mousePos.y - myMouseOffsetY, cursorImage.width, cursorImage.height);
			GUI.Label(rect, cursorImage);
		}
		
		if(myMouseLock == 1) {
			Screen.lockCursor = true;
		}
		
	}
	public virtual void Main()
	{
	}
}

/*
 * Steps through a grid of tiles in the main texture by elapsed time, setting offset and scale so
 * only one tile shows.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
	
	public int uvAnimationTileX = 4;
	
	public int uvAnimationTileY = 1;
	
	public int framesPerSecond = 5;

	public void Update ()
	{
		var index = (int)(Time.time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);

		var size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

		var uIndex = index % uvAnimationTileX;
		var vIndex = index / uvAnimationTileX;

		// With 4 by 1 tiles, time index 6 wraps to tile 2, giving offset 0.5, 0; rows count down
		// from the top.
		var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	}
	public virtual void Main()
	{
	}
}

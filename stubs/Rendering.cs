// Stand-in for the game engine's screen, GUI, rendering and audio (not the real engine): nothing
// is drawn or heard; each keeps the state that a caller can read.
using System.Collections.Generic;

namespace UnityEngine
{
	// The host sets the size.
	public static class Screen
	{
		public static int width = 800, height = 600;
		public static bool showCursor = true, lockCursor;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;

		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
		public void SetTextureScale(string propertyName, Vector2 scale) => scales[propertyName] = scale;
		public Vector2 GetTextureOffset(string propertyName) => offsets[propertyName];
		public Vector2 GetTextureScale(string propertyName) => scales[propertyName];
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIStyle
	{
		public static GUIStyle none => new GUIStyle();
	}

	public static class GUI
	{
		public static int depth;

		// What OnGUI drew in the last frame, with GUI y counting down from the top of the screen.
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)>();

		public static void Label(Rect position, Texture image) => drawn.Add((position, image));

		// True in the frame the left button goes down with the mouse inside.
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Label(position, image);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		bool paused;
		public AudioClip clip;
		public float pitch = 1;

		// Seconds played; it goes on while the source plays.
		public float time;
		public bool isPlaying { get; private set; }

		// The clips that PlayOneShot played.
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		// From where a pause left it, else from the start.
		public void Play()
		{
			if (!paused) {
				time = 0;
			}
			paused = false;
			isPlaying = true;
		}

		public void Pause()
		{
			paused |= isPlaying;
			isPlaying = false;
		}

		public void Stop()
		{
			paused = isPlaying = false;
			time = 0;
		}

		public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
	}
}

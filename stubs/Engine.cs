// Stand-in for the game engine's frame loop, time and input (not the real engine). Engine is the
// host's side: it holds the scene and plays it frame by frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();

		// One frame: Start where due, FixedUpdate, the physics step, Update, LateUpdate and OnGUI
		// of the enabled behaviours in the scene as it was at the frame's start, then the destroys.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			List<MonoBehaviour> behaviours = InScene<MonoBehaviour>().ToList();
			Send(behaviours, "FixedUpdate");
			Physics.Step(seconds);
			Send(behaviours, "Update");
			Send(behaviours, "LateUpdate");
			GUI.drawn.Clear();
			Send(behaviours, "OnGUI");
			foreach (AudioSource source in InScene<AudioSource>().Where(a => a.isPlaying)) {
				source.time += seconds;
			}
			doomed.ForEach(Remove);
			doomed.Clear();
			Input.pressed.Clear();
		}

		public static void Play(float seconds, int framesPerSecond = 60)
		{
			for (int frame = (int)System.Math.Round(seconds * framesPerSecond); frame > 0; frame--) {
				Step(1f / framesPerSecond);
			}
		}

		// Holds an object out of the scene: its scripts don't run and FindWithTag skips it.
		public static GameObject MakePrefab(GameObject gameObject)
		{
			scene.Remove(gameObject);
			return gameObject;
		}

		// Empties the scene and sets time, input and gravity back.
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			Time.time = 0;
			Input.axes.Clear();
			Input.held.Clear();
			Input.pressed.Clear();
			Input.mousePosition = Vector3.zero;
			Physics.gravity = new Vector3(0, -9.81f, 0);
		}

		// Every component of that type on the objects in the scene.
		internal static IEnumerable<T> InScene<T>() => scene.SelectMany(g => g.components.OfType<T>());

		static void Send(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled)) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, message);
			}
		}

		internal static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// A destroyed GameObject leaves the scene with its children and components.
		static void Remove(Object obj)
		{
			if (obj.destroyed) {
				return;
			}
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				gameObject.components.ForEach(c => c.destroyed = true);
				scene.Remove(gameObject);
				scene.Where(g => ReferenceEquals(g.transform.parent, gameObject.transform)).ToList().ForEach(Remove);
			} else if (obj is Component component) {
				component.gameObject.components.Remove(component);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// The host sets the axes, the buttons and the mouse; nothing eases or resets them by itself.
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<int> held = new HashSet<int>(), pressed = new HashSet<int>();

		// Pixels from the bottom left of the screen.
		public static Vector3 mousePosition { get; set; }

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetMouseButton(int button) => held.Contains(button);

		// Only in the frame it went down.
		public static bool GetMouseButtonDown(int button) => pressed.Contains(button);

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void SetMouseButton(int button, bool down)
		{
			if (down && held.Add(button)) {
				pressed.Add(button);
			} else if (!down) {
				held.Remove(button);
			}
		}
	}
}

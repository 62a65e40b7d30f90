// Stand-in for the game engine's character controller and animation (not the real engine):
// there is nothing to collide with and nothing is drawn; each keeps the state a caller can read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			if (enabled) {
				transform.position += motion;
			}
		}

		// Along x and z only, speed a second.
		public void SimpleMove(Vector3 speed) => Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime);
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// The default clip.
		public AnimationClip clip;

		public AnimationState this[string name] => states.GetValueOrDefault(name);

		// That state plays, the others stop.
		public void Play(string animation)
		{
			foreach (KeyValuePair<string, AnimationState> state in states) {
				state.Value.playing = state.Key == animation;
			}
		}

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

		public bool IsPlaying(string name) => this[name]?.playing == true;
	}
}

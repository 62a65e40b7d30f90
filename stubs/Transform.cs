// Stand-in for the game engine's Transform (not the real engine): place and turn, kept relative to
// the parent, so that moving or turning the parent carries its children.
namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;

		public Vector3 position {
			get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		// A set rotation is normalised.
		public Quaternion rotation {
			get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform is null ? value.Normalized() : Quaternion.Inverse(parentTransform.rotation) * value.Normalized();
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		// The child keeps its place and turn.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				parentTransform = value;
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		// Degrees, about its own axes unless relativeTo is Space.World.
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void Rotate(Vector3 eulerAngles) => Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		// Along its own axes.
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
	}
}

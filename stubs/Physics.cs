// Stand-in for the game engine's physics and cameras (not the real engine): colliders are spheres,
// bodies have mass 1, and nothing collides; triggers, raycasts, forces and wheels do their work.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// A sphere of the radius the host sets, around its object.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class WheelCollider : Collider
	{
		public float steerAngle, motorTorque, brakeTorque;
	}

	public class Rigidbody : Component
	{
		// Gathered in world axes for the next physics step.
		Vector3 force, torque;
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float drag;
		public bool freezeRotation;

		public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
		public void AddTorque(Vector3 torque) => this.torque += torque;
		public void AddRelativeForce(Vector3 force, ForceMode mode) => this.force += transform.rotation * force;
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) => this.torque += transform.rotation * torque;

		// A push at a point also turns the body about its centre of mass.
		internal void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			this.force += force;
			torque += Vector3.Cross(position - (transform.position + transform.rotation * centerOfMass), force);
		}

		// The step's forces and gravity, then drag, then the move and the turn.
		internal void Step(float seconds)
		{
			velocity += (force + Physics.gravity) * seconds;
			angularVelocity += torque * seconds;
			velocity *= Math.Max(0, 1 - drag * seconds);
			transform.position += velocity * seconds;
			if (!freezeRotation && angularVelocity != Vector3.zero) {
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * seconds, angularVelocity.normalized) * transform.rotation;
			}
			force = torque = Vector3.zero;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() => Engine.InScene<Collider>().Where(c => c.enabled).ToList();

		// The nearest enabled collider on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider collider in Colliders()) {
				Vector3 toCentre = collider.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float miss = (toCentre - ray.direction * along).magnitude;
				float distance = along - MathF.Sqrt(collider.radius * collider.radius - miss * miss);
				if (miss <= collider.radius && distance >= 0 && distance <= maxDistance) {
					maxDistance = distance;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = collider };
				}
			}
			return hitInfo.collider != null;
		}

		// Wheels push, bodies move, then triggers that start to overlap call every OnTriggerEnter
		// on both objects with the other's collider.
		internal static void Step(float seconds)
		{
			foreach (WheelCollider wheel in Colliders().OfType<WheelCollider>()) {
				Rigidbody body = null;
				for (Transform t = wheel.transform; body == null && t != null; t = t.parent) {
					body = t.rigidbody;
				}
				if (body != null) {
					Vector3 heading = wheel.transform.rotation * Quaternion.Euler(0, wheel.steerAngle, 0) * Vector3.forward;
					body.AddForceAtPosition((heading * wheel.motorTorque - body.velocity.normalized * wheel.brakeTorque) / wheel.radius, wheel.transform.position);
				}
			}
			foreach (Rigidbody body in Engine.InScene<Rigidbody>().ToList()) {
				body.Step(seconds);
			}
			List<Collider> colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) {
						now.Add((a, b));
					}
				}
			}
			foreach ((Collider a, Collider b) in now.Except(overlapping).ToList()) {
				Enter(a.gameObject, b);
				Enter(b.gameObject, a);
			}
			overlapping = now;
		}

		static void Enter(GameObject gameObject, Collider other)
		{
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList()) {
				Engine.Call(behaviour, "OnTriggerEnter", other);
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public class Camera : Behaviour
	{
		// Degrees, from the bottom of the view to the top.
		public float fieldOfView = 60;

		// The enabled camera tagged MainCamera.
		public static Camera main => Engine.scene.Where(g => g.tag == "MainCamera")
			.Select(g => (Camera)g.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null && c.enabled);

		// Through that pixel, counted from the bottom left of the screen.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			var through = new Vector3((position.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * half, 1);
			return new Ray(transform.position, transform.rotation * through);
		}
	}
}

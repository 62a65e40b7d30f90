/*
 * Checks components that drive a Rigidbody: a four-wheeled car, a hover ship, a torque kicker and
 * a look-at camera. Each test adds the component and a Rigidbody to a new object, steps frames
 * with chosen input, and reads the body's velocity, drag, angular velocity or rotation. The car
 * test predicts speed frame by frame from the previous frame's value, so its loop reads car.speed
 * before each step.
 */
using UnityEngine;
using Xunit;

public class RigidbodiesWheelsTests : SceneTest
{
	[Fact]
	public void CarDrivesOnItsWheelsAsItsSpeedRuleSays()
	{
		var car = new GameObject("car").AddComponent<CarMovement>();
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		WheelCollider Wheel(float x, float z)
		{
			var wheel = new GameObject("wheel").AddComponent<WheelCollider>();
			wheel.transform.position = new Vector3(x, -1, z);
			wheel.transform.parent = car.transform;
			return wheel;
		}
		car.wheelFL = Wheel(-1, 1.5f);
		car.wheelFR = Wheel(1, 1.5f);
		car.wheelBL = Wheel(-1, -1.5f);
		car.wheelBR = Wheel(1, -1.5f);
		car.myAudioSource = car.gameObject.AddComponent<AudioSource>();
		car.myEngineNoise = new AudioClip();
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		// Vertical input alone leaves speed at 0 and the engine sound off. Meanwhile the centre of
		// mass is lowered to y -1 and gravity is set to 150 downward.
		Near(new Vector3(0, -1, 0), body.centerOfMass);
		Near(new Vector3(0, -150, 0), Physics.gravity);
		Assert.Equal(0, car.speed);
		Assert.False(car.myAudioSource.isPlaying);

		Input.SetAxis("Horizontal", 1);
		for (int frame = 0; frame < 100; frame++) {
			// Each frame, the expected speed is the last one grown by a sixtieth, capped at
			// maxSpeed, plus 1. From 0 that gives 1, then 1 + 1/60 + 1, and so on.
			float expected = System.Math.Min(car.speed + car.speed / 60f, car.maxSpeed) + 1;
			Engine.Step(1 / 60f);
			Assert.Equal(expected, car.speed, 0.001f);
			if (frame == 9) {
				Assert.True(car.transform.position.z > 0.05f);
				Assert.InRange(car.transform.eulerAngles.y, 1, 45);
			}
		}
		// An exact 71 after 100 frames is the cap plus 1. The sound has played 99 frames, so it
		// began one frame in. Its pitch is 7.1 for a speed of 71, and drag equals the body's speed
		// over 550.
		Assert.Equal(71, car.speed);
		Assert.True(car.myAudioSource.isPlaying);
		Assert.Equal(99 / 60f, car.myAudioSource.time, 0.001f);
		Assert.Same(car.myEngineNoise, car.myAudioSource.clip);
		Assert.Equal(7.1f, car.myAudioSource.pitch, 0.001f);
		Assert.Equal(body.velocity.magnitude / 550, body.drag, 0.0001f);

		// A frame over 0.05 seconds takes the slowing speed below 0, which its clamp makes 0.
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Engine.Step(0.1f);
		Engine.Step(1 / 60f);
		Assert.Equal(0, car.speed);
		Assert.False(car.myAudioSource.isPlaying);
	}

	[Fact]
	public void HoverShipThrustsTurnsWithinItsRateLiftsAndEasesItsRoll()
	{
		Physics.gravity = Vector3.zero;
		var ship = new GameObject("ship").AddComponent<HoverShipController>();
		Rigidbody body = ship.gameObject.AddComponent<Rigidbody>();
		Engine.Play(1);
		// With gravity off and no input, one second of thrust leaves the ship moving at about 10
		// along z.
		Near(new Vector3(0, 0, 10), body.velocity, 0.2f);

		Input.SetAxis("Horizontal", 1);
		Engine.Play(5);
		// Five seconds of full steering hold the yaw rate near 6 rad/s and no higher than
		// myMaxTurnSpeed. The next 0.1 second turns 0.6 rad, converted to degrees and wrapped at
		// 360.
		Assert.InRange(body.angularVelocity.y, 5.9f, ship.myMaxTurnSpeed + 0.04f);
		float heading = ship.transform.eulerAngles.y;
		Engine.Play(0.1f);
		Assert.Equal((heading + 0.6f / Mathf.Deg2Rad) % 360, ship.transform.eulerAngles.y, 1f);

		Input.SetAxis("Horizontal", 0.05f);
		Input.SetAxis("Vertical", 1);
		Engine.Step(1 / 60f);
		// A steering value of 0.05 drops the yaw rate to near 0 within one frame, and vertical
		// input then lifts the ship.
		Assert.InRange(body.angularVelocity.y, 0, 0.002f);
		Engine.Play(1);
		Assert.True(body.velocity.y > 5);

		ship.transform.rotation = Quaternion.Euler(0, 0, 20);
		Engine.Step(1 / 60f);
		// One frame eases a 20 degree roll slightly back towards level, from either side; a roll
		// of -20 reads as 340 in eulerAngles.
		Assert.InRange(ship.transform.eulerAngles.z, 19, 19.9f);
		ship.transform.rotation = Quaternion.Euler(0, 0, -20);
		Engine.Step(1 / 60f);
		Assert.InRange(ship.transform.eulerAngles.z, 340.1f, 341);
	}

	[Fact]
	public void RandomTorqueKicksAboutXEveryLimit()
	{
		var kicker = new GameObject("rock").AddComponent<RandomTorque>();
		Rigidbody body = kicker.gameObject.AddComponent<Rigidbody>();
		kicker.myTimerLimit = 1;
		Engine.Play(0.5f);
		Assert.Equal(Vector3.zero, body.angularVelocity);
		Engine.Play(1);
		float kick = body.angularVelocity.x * 60;
		// The kick lands between the first and second second. Multiplied by 60, it is a whole
		// number from 3 to 10, and nothing changes again before the next limit.
		Assert.InRange(kick, 2.99f, 10.01f);
		Assert.Equal(System.MathF.Round(kick), kick, 0.01f);
		Engine.Play(0.4f);
		Assert.Equal(kick / 60, body.angularVelocity.x);

		kicker.myMovementRandom = 0;
		Engine.Play(1);
		// With myMovementRandom at 0, the next kick adds exactly 7.
		Assert.Equal((kick + 7) / 60, body.angularVelocity.x, 0.0001f);
	}

	[Fact]
	public void SmoothLookAtTurnsToTheTargetAndFreezesItsBody()
	{
		Physics.gravity = Vector3.zero;
		var look = new GameObject("camera").AddComponent<SmoothLookAt>();
		Rigidbody body = look.gameObject.AddComponent<Rigidbody>();
		Engine.Step(1 / 60f);
		// The first frame freezes the body's rotation, and with no target the rotation stays at
		// identity.
		Assert.True(body.freezeRotation);
		Assert.Equal(Quaternion.identity, look.transform.rotation);

		look.target = new GameObject("target").transform;
		look.target.position = new Vector3(10, 0, 0);
		Engine.Step(1 / 60f);
		// A target at x 10 turns the yaw only part of the way in one frame and fully to 90 after
		// three seconds. With smooth off, one frame snaps it to 180 for a target at z -10.
		Assert.InRange(look.transform.eulerAngles.y, 5, 15);
		Engine.Play(3);
		Assert.Equal(90, look.transform.eulerAngles.y, 0.1f);

		look.smooth = false;
		look.target.position = new Vector3(0, 0, -10);
		Engine.Step(1 / 60f);
		Assert.Equal(180, look.transform.eulerAngles.y, 0.1f);
	}
}

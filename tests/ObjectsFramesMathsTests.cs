/*
 * Checks components that move, turn or remove their own object. Each test builds a bare object in
 * an empty scene, runs frames with Engine.Play (a span of seconds) or Engine.Step (one frame), and
 * compares the transform with what the component's default speed or rule gives. Input axes set
 * with Input.SetAxis keep their value until set again, so the later inputs in a test build on the
 * earlier ones.
 */
using UnityEngine;
using Xunit;

public class ObjectsFramesMathsTests : SceneTest
{
	[Fact]
	public void RotateAboutYTurnsItsSpeedInDegreesASecond()
	{
		var spinner = new GameObject("spinner");
		spinner.AddComponent<RotateAboutY>();
		Engine.Play(1);
		// One second at the default speed is expected to give a yaw of 100 degrees.
		Assert.Equal(100, spinner.transform.eulerAngles.y, 0.1f);
	}

	[Fact]
	public void MagicPyramidTurnsAboutItsAxesTimesItsSpeed()
	{
		var pyramid = new GameObject("pyramid").AddComponent<MagicPyramidScript>();
		pyramid.myXAxis = 1;
		pyramid.myYAxis = 0;
		Engine.Play(1);
		// With only the x axis weighted 1, a second of play turns 30 degrees about x and none
		// about y.
		Near(new Vector3(30, 0, 0), pyramid.transform.eulerAngles, 0.1f);
	}

	[Fact]
	public void HeightLerperRisesOverItsTimeThenRests()
	{
		var lerper = new GameObject("lerper").AddComponent<HeightLerper>();
		lerper.transform.position = new Vector3(4, 0, 3);
		Engine.Play(2.5f);
		// By 2.5 seconds y has reached 1, while z, set to 3 above, reads 0.
		Near(new Vector3(4, 1, 0), lerper.transform.position);
		Engine.Play(3.5f);
		// At 6 seconds in total y reads 2.
		Near(new Vector3(4, 2, 0), lerper.transform.position);
	}

	[Fact]
	public void DestroyAfterXRemovesItsObjectOnceTheLimitPasses()
	{
		var bomb = new GameObject("bomb") { tag = "Bomb" };
		bomb.AddComponent<DestroyAfterX>();
		var fuse = new GameObject("fuse");
		fuse.transform.parent = bomb.transform;
		Engine.Play(1.9f);
		// The object still exists at 1.9 seconds and is gone by 2.1, so its limit falls between
		// them. Its child fuse goes with it, and no Bomb-tagged object is left.
		Assert.True(bomb != null);
		Engine.Play(0.2f);
		Assert.True(bomb == null);
		Assert.False(fuse);
		Assert.Null(GameObject.FindWithTag("Bomb"));
	}

	[Fact]
	public void FaceCameraTurnsOnlyAboutYToTheMainCameraOrItsObject()
	{
		var camera = new GameObject("camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(10, 5, 0);
		var billboard = new GameObject("billboard").AddComponent<FaceCamera>();
		Engine.Step(1 / 60f);
		// The camera sits at x 10 and y 5. Only the x offset turns the billboard, to a yaw of 90,
		// and the height leaves its pitch at 0.
		Near(new Vector3(0, 90, 0), billboard.transform.eulerAngles);

		// With myMainCamera off it faces myObjLook instead. A point at z -10 gives a yaw of 180,
		// again ignoring its y of -3.
		billboard.myMainCamera = 0;
		billboard.myObjLook = new GameObject("other");
		billboard.myObjLook.transform.position = new Vector3(0, -3, -10);
		Engine.Step(1 / 60f);
		Near(new Vector3(0, 180, 0), billboard.transform.eulerAngles);
	}

	[Fact]
	public void SmoothFollowSettlesBehindAndAboveTheTargetLookingAtIt()
	{
		var target = new GameObject("target");
		var follow = new GameObject("camera").AddComponent<SmoothFollow>();
		follow.target = target.transform;
		follow.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Play(10);
		// Even from a start turned 90 degrees, ten seconds settle the camera 10 behind and 5 above
		// the target at the origin, facing along (0, -5, 10) towards it.
		Near(new Vector3(0, 5, -10), follow.transform.position);
		Near(new Vector3(0, -5, 10).normalized, follow.transform.forward);
	}

	[Fact]
	public void SmoothFollowEditCutsDampingWhenSteeringAndRestoresItOnVerticalInput()
	{
		var follow = new GameObject("camera").AddComponent<SmoothFollowEdit>();
		follow.target = new GameObject("target").transform;
		// Steering drops rotationDamping to 0.6, and backward vertical input brings it back to 6
		// on the next frame.
		Input.SetAxis("Horizontal", 1);
		Engine.Step(1 / 60f);
		Assert.Equal(0.6f, follow.rotationDamping, 0.001f);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", -1);
		Engine.Step(1 / 60f);
		Assert.Equal(6, follow.rotationDamping, 0.001f);
		// After these input changes it still settles 10 behind and 5 above the target.
		Engine.Play(10);
		Near(new Vector3(0, 5, -10), follow.transform.position);
	}

	[Fact]
	public void SmoothFollowForwardOnlyRestoresDampingOnlyOnForwardInput()
	{
		var follow = new GameObject("camera").AddComponent<SmoothFollowEdit2_ForwardOnly>();
		follow.target = new GameObject("target").transform;
		Input.SetAxis("Horizontal", 1);
		Engine.Step(1 / 60f);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", -1);
		// Here backward input leaves the damping at 0.6, and only forward input restores 6.
		Engine.Step(1 / 60f);
		Assert.Equal(0.6f, follow.rotationDamping, 0.001f);
		Input.SetAxis("Vertical", 1);
		Engine.Step(1 / 60f);
		Assert.Equal(6, follow.rotationDamping, 0.001f);
	}

	[Fact]
	public void RocketFliesAlongItsOwnYAndInputRollsAndPitchesIt()
	{
		var rocket = new GameObject("rocket").AddComponent<RocketFlight>();
		rocket.acceleration = 20;
		rocket.transform.rotation = Quaternion.Euler(0, 30, 0);
		Engine.Play(1);
		float height = rocket.transform.position.y;
		Engine.Play(1);
		// Between the first and second second the rocket climbs exactly 1 unit along its own y.
		// The static positiony and rotationy mirror its height and its 30 degree yaw.
		Assert.Equal(height + 1, rocket.transform.position.y, 0.001f);
		Assert.Equal(rocket.transform.position.y, RocketFlight.positiony, 0.02f);
		Assert.Equal(30, RocketFlight.rotationy, 0.01f);

		Input.SetAxis("Vertical", 1);
		Engine.Play(0.5f);
		// Half a second of vertical input rolls it 40 degrees about z. After a reset, half a
		// second of horizontal input pitches it 40 degrees about x.
		Near(new Vector3(0, 30, 40), rocket.transform.eulerAngles, 0.1f);
		rocket.transform.rotation = Quaternion.identity;
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 1);
		Engine.Play(0.5f);
		Near(new Vector3(40, 0, 0), rocket.transform.eulerAngles, 0.1f);
	}
}

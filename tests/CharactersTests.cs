using UnityEngine;
using Xunit;

public class CharactersTests : SceneTest
{
	// An Animation whose default clip is the first of these.
	static Animation Clips(GameObject owner, params string[] names)
	{
		var animation = owner.AddComponent<Animation>();
		foreach (string name in names) {
			var clip = new AnimationClip { name = name };
			animation.AddClip(clip, name);
			// Only the first name becomes the default clip, since ??= leaves an already set clip
			// alone.
			animation.clip ??= clip;
		}
		return animation;
	}

	[Fact]
	public void PlayerMovementWalksOnVerticalInputAndTurnsOnHorizontal()
	{
		var player = new GameObject("player").AddComponent<PlayerMovement>();
		player.myPlayerAnim = Clips(player.gameObject, "walk", "stand");
		player.myWalking = "walk";
		player.myStanding = "stand";
		player.myWalkSpeedAnim = 2;
		player.myStandSpeedAnim = 0.5f;
		// With Vertical at 1 for a second, the player should be 25 units along z and at y -500,
		// with walk playing at speed 2 while stand keeps 0.5.
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		Near(new Vector3(0, -500, 25), player.transform.position, 0.05f);
		Assert.True(player.myPlayerAnim.IsPlaying("walk"));
		Assert.False(player.myPlayerAnim.IsPlaying("stand"));
		Assert.Equal(2, player.myPlayerAnim["walk"].speed);
		Assert.Equal(0.5f, player.myPlayerAnim["stand"].speed);

		Input.SetAxis("Vertical", 0);
		// Horizontal alone should turn the heading to 100 degrees in a second without walking, so
		// z stays 25 and stand plays.
		Input.SetAxis("Horizontal", 1);
		Engine.Play(1);
		Assert.Equal(100, player.transform.eulerAngles.y, 0.1f);
		Assert.Equal(25, player.transform.position.z, 0.05f);
		Assert.True(player.myPlayerAnim.IsPlaying("stand"));
	}

	[Fact]
	public void CameraRelativeMovementFollowsTheCameraAxesAndFallsWithoutInput()
	{
		var player = new GameObject("player").AddComponent<PlayerMovement_CameraRelative>();
		player.myCameraTransform = new GameObject("camera").transform;
		// The new camera transform is at identity, so a full Horizontal should carry the player 5
		// units along +x, face +x and drop it 3.
		Input.SetAxis("Horizontal", 1);
		Engine.Play(1);
		Near(new Vector3(5, -3, 0), player.transform.position, 0.05f);
		Near(Vector3.right, player.transform.forward);

		Input.SetAxis("Horizontal", 0);
		// Without input x stays 5 and y falls another 3, a steady 3 units a second.
		Engine.Play(1);
		Near(new Vector3(5, -6, 0), player.transform.position, 0.05f);

		// In side-scroller mode Vertical moves nothing sideways; only the fall goes on, to y -9.
		player.mySideScrollerSwitch = 1;
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		Near(new Vector3(5, -9, 0), player.transform.position, 0.05f);
	}

	[Fact]
	public void ThirdPersonControllerWalksAlongTheCameraForwardWithItsClips()
	{
		var player = new GameObject("player").AddComponent<ThirdPersonController>();
		player.myPlayerAnim = Clips(player.gameObject, "walk", "stand");
		player.myWalking = "walk";
		player.myStanding = "stand";
		player.myCameraTransform = new GameObject("camera").transform;
		// Turned 90 degrees about y, the camera's forward is +x, so Vertical should walk the
		// player along +x.
		player.myCameraTransform.rotation = Quaternion.Euler(0, 90, 0);
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		Near(new Vector3(5, -3, 0), player.transform.position, 0.05f);
		Near(Vector3.right, player.transform.forward);
		Assert.True(player.myPlayerAnim.IsPlaying("walk"));

		Input.SetAxis("Vertical", 0);
		Engine.Play(1);
		Near(new Vector3(5, -6, 0), player.transform.position, 0.05f);
		Assert.True(player.myPlayerAnim.IsPlaying("stand"));
	}

	[Fact]
	public void TankDrivesForwardAlwaysTurnsOnHorizontalAndRisesOnVertical()
	{
		var tank = new GameObject("tank").AddComponent<TankController>();
		Engine.Play(1);
		Near(new Vector3(0, 0, 25), tank.transform.position, 0.05f);
		Input.SetAxis("Horizontal", 1);
		// Play rounds 0.9 × 60 to 54 frames, over which a full Horizontal should bring the heading
		// to 90.
		Engine.Play(0.9f);
		Assert.Equal(90, tank.transform.eulerAngles.y, 0.1f);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		Assert.Equal(25, tank.transform.position.y, 0.05f);
	}

	[Fact]
	public void IsometricMovementGoesAgainstItsAxesAtSpeedAndFalls()
	{
		var mover = new GameObject("mover").AddComponent<IsometricMovement>();
		Input.SetAxis("Horizontal", 1);
		Engine.Play(1);
		Near(new Vector3(-25, -20, 0), mover.transform.position, 0.05f);
	}

	[Fact]
	public void FlyingMovesInItsOwnAxesAndAutoSwitchGoesForward()
	{
		var flyer = new GameObject("flyer").AddComponent<FPSMovement_Flying>();
		// A 90 degree yaw points the flyer's right at world -z and its forward at +x.
		flyer.transform.rotation = Quaternion.Euler(0, 90, 0);
		Input.SetAxis("Horizontal", 1);
		Engine.Play(1);
		Near(new Vector3(0, 0, -25), flyer.transform.position, 0.05f);

		Input.SetAxis("Horizontal", 0);
		flyer.myAutoSwitch = 1;
		Engine.Play(1);
		Near(new Vector3(25, 0, -25), flyer.transform.position, 0.05f);
	}

	[Fact]
	public void MoveTowardsPlayerChasesOnlyWithinRange()
	{
		var chaser = new GameObject("chaser").AddComponent<MoveTowardsPlayer>();
		chaser.gameObject.AddComponent<CharacterController>();
		chaser.gravity = 0;
		// No object is tagged Player yet, so the chaser must stay put.
		Engine.Play(1);
		Assert.Equal(Vector3.zero, chaser.transform.position);

		var player = new GameObject("player") { tag = "Player" };
		player.transform.position = new Vector3(6, 3, 8);
		// The player is 10 units off on the ground plane, and the chaser should end halfway at (3,
		// 0, 4); atan2(6, 8) gives the 36.87 degree heading.
		Engine.Play(1);
		Near(new Vector3(3, 0, 4), chaser.transform.position, 0.05f);
		Near(new Vector3(0, 36.87f, 0), chaser.transform.eulerAngles, 0.05f);

		player.transform.position = new Vector3(30, 0, 40);
		// Now 45 units away (27 along x, 36 along z), the player is out of range and the chaser
		// stays.
		Engine.Play(1);
		Near(new Vector3(3, 0, 4), chaser.transform.position, 0.05f);
	}

	[Fact]
	public void AnimationSpeedSetsTheDefaultClipsSpeed()
	{
		var speed = new GameObject("dancer").AddComponent<AnimationSpeed>();
		Animation animation = Clips(speed.gameObject, "dance");
		speed.myNewAnimSpeed = 3;
		// One frame should carry the speed to the default clip, and the next frame a changed
		// value.
		Engine.Step(1 / 60f);
		Assert.Equal(3, animation["dance"].speed);
		speed.myNewAnimSpeed = 0.25f;
		Engine.Step(1 / 60f);
		Assert.Equal(0.25f, animation["dance"].speed);
	}
}

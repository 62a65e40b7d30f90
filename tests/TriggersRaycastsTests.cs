/*
 * Checks components that react to trigger contacts or mouse raycasts: a berry collector, a door,
 * an ending, a switch, shooting, a skin switcher and click-to-move. Sphere builds an object named
 * after its tag, with a collider of the given radius. MoveTo teleports an object and steps one
 * frame so contacts are found at the new spot. Trigger tests mark the reacting object's collider
 * as a trigger and move other spheres into it. Raycast tests set an 800 by 600 screen, a camera
 * and a mouse position, then press the button.
 */
using UnityEngine;
using Xunit;

public class TriggersRaycastsTests : SceneTest
{
	static GameObject Sphere(string tag, Vector3 position, float radius = 0.5f)
	{
		var sphere = new GameObject(tag) { tag = tag };
		sphere.transform.position = position;
		sphere.AddComponent<Collider>().radius = radius;
		return sphere;
	}

	static void MoveTo(GameObject mover, Vector3 position)
	{
		mover.transform.position = position;
		Engine.Step(1 / 60f);
	}

	[Fact]
	public void BerryCollectorDestroysTouchedBerriesWithAPickupSound()
	{
		var collector = Sphere("Player", new Vector3(0, 0, -5)).AddComponent<BerryCollector>();
		((Collider)collector.GetComponent(typeof(Collider))).isTrigger = true;
		collector.myAudioSource = collector.gameObject.AddComponent<AudioSource>();
		collector.myBerryClip = new AudioClip();
		GameObject first = Sphere("Berry", new Vector3(0, 0, 5)), second = Sphere("Berry", new Vector3(0, 0, 10));
		GameObject rock = Sphere("Rock", new Vector3(0, 0, 15)), third = Sphere("Berry", new Vector3(0, 0, 20));
		// Berries sit at z 5, 10 and 20, with a rock at 15. With radius 0.5 colliders, only the
		// object the collector is moved onto is touched.
		MoveTo(collector.gameObject, new Vector3(0, 0, 5));
		Assert.True(first == null && second != null);
		// Each berry taken adds one myBerryClip one-shot.
		Assert.Equal(new[] { collector.myBerryClip }, collector.myAudioSource.oneShots);
		MoveTo(collector.gameObject, new Vector3(0, 0, 10));
		Assert.True(second == null);
		Assert.Equal(2, collector.myAudioSource.oneShots.Count);
		MoveTo(collector.gameObject, new Vector3(0, 0, 15));
		// The rock is not tagged Berry and survives.
		Assert.True(rock != null);

		// Without an audio source, the berry is still destroyed.
		collector.myAudioSource = null;
		MoveTo(collector.gameObject, new Vector3(0, 0, 20));
		Assert.True(third == null);
	}

	[Fact]
	public void DoorChangeMovesAPlayerAndTheMainCameraToTheirDestinations()
	{
		var door = Sphere("Door", Vector3.zero).AddComponent<DoorChange>();
		((Collider)door.GetComponent(typeof(Collider))).isTrigger = true;
		door.myDestination = new GameObject("destination");
		door.myDestination.transform.position = new Vector3(50, 0, 0);
		door.myOptionalPlayerRotation = new GameObject("turn");
		door.myOptionalPlayerRotation.transform.rotation = Quaternion.Euler(0, 90, 0);
		door.myCameraDestination = new GameObject("camera destination");
		door.myCameraDestination.transform.position = new Vector3(50, 5, -10);
		door.myCameraDestination.transform.rotation = Quaternion.Euler(10, 0, 0);
		var camera = new GameObject("camera") { tag = "MainCamera" };
		GameObject player = Sphere("Player", new Vector3(0, 0, -5)), box = Sphere("Box", new Vector3(0, 0, -5));

		// An object tagged Box passes into the door without being moved and without moving the
		// camera.
		MoveTo(box, Vector3.zero);
		Near(Vector3.zero, box.transform.position);
		Near(Vector3.zero, camera.transform.position);
		MoveTo(player, Vector3.zero);
		// The player lands on myDestination with myOptionalPlayerRotation's yaw. The main camera
		// takes myCameraDestination's position and rotation.
		Near(new Vector3(50, 0, 0), player.transform.position);
		Near(new Vector3(0, 90, 0), player.transform.eulerAngles);
		Near(new Vector3(50, 5, -10), camera.transform.position);
		Near(new Vector3(10, 0, 0), camera.transform.eulerAngles);

		door.myOptionalPlayerRotation = null;
		player.transform.rotation = Quaternion.identity;
		// A frame at the destination takes the player out of the trigger, so the next MoveTo is a
		// new entry. Without the rotation object, the player's own rotation is left as it was.
		Engine.Step(1 / 60f);
		MoveTo(player, Vector3.zero);
		Near(new Vector3(50, 0, 0), player.transform.position);
		Near(Vector3.zero, player.transform.eulerAngles);

		door.myDestination = null;
		// With no destination, the player stays where it entered.
		Engine.Step(1 / 60f);
		MoveTo(player, Vector3.zero);
		Near(Vector3.zero, player.transform.position);
	}

	[Fact]
	public void GameEndShowsTheEndingPictureToAPlayer()
	{
		var end = Sphere("End", Vector3.zero).AddComponent<xAstro_GameEnd>();
		((Collider)end.GetComponent(typeof(Collider))).isTrigger = true;
		end.myEndingGFX = end.gameObject.AddComponent<GUITexture>();
		end.myEndingGFX.enabled = false;
		// A Monster entering does nothing; only a Player shows the ending picture.
		MoveTo(Sphere("Monster", new Vector3(0, 0, 5)), Vector3.zero);
		Assert.False(end.myEndingGFX.enabled);
		MoveTo(Sphere("Player", new Vector3(0, 0, 5)), Vector3.zero);
		Assert.True(end.myEndingGFX.enabled);
	}

	[Fact]
	public void TurnOnCompScriptStartsTheCountdownForAPlayer()
	{
		var turnOn = Sphere("Switch", Vector3.zero).AddComponent<xAstro_TurnOnCompScript>();
		((Collider)turnOn.GetComponent(typeof(Collider))).isTrigger = true;
		turnOn.myCompScript = new GameObject("comp").AddComponent<xAstro_CompScript>();
		turnOn.myCompScript.enabled = false;
		turnOn.myCompScript.myGenerators = new[] { new GameObject("generator") };
		turnOn.myCompScript.myTimerText = turnOn.myCompScript.gameObject.AddComponent<TextMesh>();
		Engine.Play(2);
		// While the component is disabled, two seconds leave the timer text unset. After a Player
		// switches it on, 1.5 seconds bring it to 9.
		Assert.Null(turnOn.myCompScript.myTimerText.text);
		MoveTo(Sphere("Player", new Vector3(0, 0, 5)), Vector3.zero);
		Assert.True(turnOn.myCompScript.enabled);
		Engine.Play(1.5f);
		Assert.Equal("9", turnOn.myCompScript.myTimerText.text);
	}

	[Fact]
	public void ShootingDestroysAMonsterUnderTheMouseThenWaitsForTheGun()
	{
		Screen.width = 800;
		Screen.height = 600;
		var shooter = new GameObject("player").AddComponent<xAstro_Shooting>();
		shooter.myCamera = new GameObject("camera").AddComponent<Camera>();
		shooter.myAudioSource = shooter.gameObject.AddComponent<AudioSource>();
		shooter.myShootSound = new AudioClip();
		shooter.myPop = Engine.MakePrefab(new GameObject("pop") { tag = "Pop" });
		GameObject monster = Sphere("Monster", new Vector3(0, 0, 10), 1);
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.SetMouseButton(0, true);
		// A click at the screen centre hits the radius 1 monster 10 ahead of the camera. The
		// monster is destroyed, a Pop appears at its position and one shot sound plays.
		Engine.Step(1 / 60f);
		Assert.True(monster == null);
		Near(new Vector3(0, 0, 10), GameObject.FindWithTag("Pop").transform.position);
		Assert.Single(shooter.myAudioSource.oneShots);

		monster = Sphere("Monster", new Vector3(0, 0, 10), 1);
		// A new monster under the still-held button survives 0.6 seconds and is gone by 0.8, so
		// the gun waits between those times before firing again.
		Engine.Play(0.6f);
		Assert.True(monster != null);
		Engine.Play(0.2f);
		Assert.True(monster == null);

		shooter.myShootSound = null;
		// A Wall under the cursor survives and gets no new Pop. With myShootSound null, the
		// one-shot count stays at 2.
		GameObject wall = Sphere("Wall", new Vector3(0, 0, 10), 1);
		Engine.Play(0.8f);
		Assert.True(wall != null);
		Assert.Equal(2, shooter.myAudioSource.oneShots.Count);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Pop").Length);
	}

	[Fact]
	public void SkinSwitcherShowsStandWalkOrShootTexture()
	{
		var skin = new GameObject("astronaut").AddComponent<PlayerSkinSwitcher>();
		Material material = skin.gameObject.AddComponent<MeshRenderer>().material;
		skin.myAstroStandGFX = new Texture2D();
		skin.myAstroWalkGFX = new Texture2D();
		skin.myAstroShootGFX = new Texture2D();
		// Standing shows the stand texture, and horizontal input shows the walk texture.
		Engine.Step(1 / 60f);
		Assert.Same(skin.myAstroStandGFX, material.mainTexture);
		Input.SetAxis("Horizontal", -1);
		Engine.Step(1 / 60f);
		Assert.Same(skin.myAstroWalkGFX, material.mainTexture);

		skin.myAstroShootScript = skin.gameObject.AddComponent<xAstro_Shooting>();
		skin.myAstroShootScript.myCamera = new GameObject("camera").AddComponent<Camera>();
		// Holding the button with a shooting component set gives the shoot texture after two
		// frames. A second after release, still steering, the walk texture returns.
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		Engine.Step(1 / 60f);
		Assert.Same(skin.myAstroShootGFX, material.mainTexture);
		Input.SetMouseButton(0, false);
		Engine.Play(1);
		Assert.Same(skin.myAstroWalkGFX, material.mainTexture);
	}

	[Fact]
	public void MouseMovePutsOneWaypointWhereClickedAndWalksToIt()
	{
		Screen.width = 800;
		Screen.height = 600;
		var camera = new GameObject("camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 20, 0);
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		var mover = Sphere("Player", Vector3.zero).AddComponent<MouseMove>();
		mover.gameObject.AddComponent<CharacterController>();
		mover.myWaypoint = Engine.MakePrefab(new GameObject("waypoint") { tag = "Waypoint" });
		// The ground is a sphere of radius 1000 whose top sits at y 0 under the player, and the
		// camera looks straight down from y 20.
		Sphere("Ground", new Vector3(0, -1000, 0), 1000);

		// A click at the screen centre, where the player's own sphere lies under the cursor,
		// places no waypoint.
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Waypoint"));

		Input.SetMouseButton(0, false);
		// A click right of centre places one waypoint on the ground at positive x. In a quarter
		// second the player walks about 2 units towards it and turns to a yaw of 90.
		Input.mousePosition = new Vector3(500, 300, 0);
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		Input.SetMouseButton(0, false);
		GameObject waypoint = Assert.Single(GameObject.FindGameObjectsWithTag("Waypoint"));
		Vector3 point = waypoint.transform.position;
		Assert.True(point.x > 0 && point.y > -0.1f);
		Engine.Play(0.25f);
		Near(new Vector3(2, 0, 0), mover.transform.position, 0.2f);
		Near(new Vector3(0, 90, 0), mover.transform.eulerAngles, 0.5f);

		Input.mousePosition = new Vector3(300, 300, 0);
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		// A new click replaces the waypoint rather than adding a second one.
		Assert.True(Assert.Single(GameObject.FindGameObjectsWithTag("Waypoint")).transform.position.x < 0);
	}
}

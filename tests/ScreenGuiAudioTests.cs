/*
 * Checks components that animate materials, set GUI text and textures, draw a cursor or drive
 * audio: a texture-sheet animator, timed text, a countdown, a custom cursor, footsteps, an intro
 * sequence and xAstro_CompScript. Tests read what the engine records: material offsets, GUIText
 * text, GUI.drawn rectangles, AudioSource state and the tagged objects in the scene. Timers are
 * checked midway between their thresholds, so a frame of drift either way does not change the
 * expected value.
 */
using UnityEngine;
using Xunit;

public class ScreenGuiAudioTests : SceneTest
{
	[Fact]
	public void AnimatedTextureStepsThroughTheTiles()
	{
		var sheet = new GameObject("sheet").AddComponent<AnimatedTextureUV>();
		Material material = sheet.gameObject.AddComponent<MeshRenderer>().material;
		Engine.Play(0.7f);
		// At 0.7 seconds the default sheet, four tiles across and one down as the quarter-width
		// scale shows, is on its fourth tile, an x offset of 0.75. By 0.9 seconds it has wrapped
		// back to the first tile.
		Assert.Equal(new Vector2(0.75f, 0), material.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(0.25f, 1), material.GetTextureScale("_MainTex"));
		Engine.Play(0.2f);
		Assert.Equal(new Vector2(0, 0), material.GetTextureOffset("_MainTex"));

		// On a 2 by 2 sheet the offset steps to (0.5, 0.5) and then back to (0, 0).
		sheet.uvAnimationTileX = sheet.uvAnimationTileY = 2;
		Engine.Play(0.2f);
		Assert.Equal(new Vector2(0.5f, 0.5f), material.GetTextureOffset("_MainTex"));
		Engine.Play(0.2f);
		Assert.Equal(new Vector2(0, 0), material.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void TextWithTimerShowsEachStringForItsTimeThenRestsOnTheLast()
	{
		var timer = new GameObject("texts").AddComponent<TextWithTimer>();
		timer.myGuiText = timer.gameObject.AddComponent<GUIText>();
		timer.myString = new[] { "a", "b", "c" };
		timer.myStringTime = new[] { 1f, 2f, 1f };
		// With times 1, 2 and 1, "a" shows for the first second and "b" up to 3 seconds. Then "c"
		// shows and stays after its own time ends.
		Engine.Play(0.5f);
		Assert.Equal("a", timer.myGuiText.text);
		Engine.Play(1.5f);
		Assert.Equal("b", timer.myGuiText.text);
		Engine.Play(1.5f);
		Assert.Equal("c", timer.myGuiText.text);
		Engine.Play(6.5f);
		Assert.Equal("c", timer.myGuiText.text);
	}

	[Fact]
	public void CountdownHudCountsDownThenEndsOnce()
	{
		var hud = new GameObject("hud").AddComponent<CountdownHud>();
		hud.myGUIText = hud.gameObject.AddComponent<GUIText>();
		hud.myEndMessage1 = new GameObject("end 1").AddComponent<GUITexture>();
		hud.myEndMessage2 = new GameObject("end 2").AddComponent<GUITexture>();
		hud.myEndMessage1.enabled = hud.myEndMessage2.enabled = false;
		hud.myAvatar = new GameObject("avatar").AddComponent<GUITexture>();
		hud.myNexAvatar = new Texture2D();
		hud.myAudioSource = hud.gameObject.AddComponent<AudioSource>();
		hud.myAudioSource.Play();
		// Frames of 1/64 second add up to whole seconds exactly.
		Engine.Play(0.5f, 64);
		// Half a second in, the display still reads 60 in black; it drops one unit per whole
		// second.
		Assert.Equal("60", hud.myGUIText.text);
		Assert.Equal(Color.black, hud.myGUIText.material.color);
		Engine.Play(1, 64);
		Assert.Equal("59", hud.myGUIText.text);
		Assert.False(hud.myEndMessage1.enabled);

		Engine.Play(59, 64);
		// At 60.5 seconds the count reads 0, both end messages show, the avatar takes myNexAvatar
		// and the sound stops.
		Assert.Equal("0", hud.myGUIText.text);
		Assert.True(hud.myEndMessage1.enabled && hud.myEndMessage2.enabled);
		Assert.Same(hud.myNexAvatar, hud.myAvatar.texture);
		Assert.False(hud.myAudioSource.isPlaying);
		// A sound restarted afterwards is not stopped again, so the ending runs once.
		hud.myAudioSource.Play();
		Engine.Play(1);
		Assert.True(hud.myAudioSource.isPlaying);
	}

	[Fact]
	public void CustomMouseHidesTheCursorAndDrawsItsImageAtTheMouseOrLocks()
	{
		Screen.width = 800;
		Screen.height = 600;
		Screen.showCursor = true;
		Screen.lockCursor = false;
		var mouse = new GameObject("mouse").AddComponent<CustomMouse>();
		mouse.cursorImage = new Texture2D { width = 32, height = 32 };
		Input.mousePosition = new Vector3(100, 50, 0);
		Engine.Step(1 / 60f);
		Assert.False(Screen.showCursor);
		// The image is drawn once, 32 by 32. Its rectangle's y is measured from the top of the
		// 600-high screen, while the mouse y of 50 is measured from the bottom.
		Assert.Equal((new Rect(91, 537, 32, 32), mouse.cursorImage), Assert.Single(GUI.drawn));

		// With myMouseLock set, nothing is drawn and the cursor is locked instead.
		mouse.myMouseLock = 1;
		Engine.Step(1 / 60f);
		Assert.Empty(GUI.drawn);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void FootstepsPlayOnVerticalInputAndResumeWhereTheyPaused()
	{
		var steps = new GameObject("steps").AddComponent<Footsteps>();
		steps.myAudioSource = steps.gameObject.AddComponent<AudioSource>();
		Input.SetAxis("Vertical", 1);
		Engine.Play(1);
		Assert.True(steps.myAudioSource.isPlaying);
		Input.SetAxis("Vertical", 0);
		Engine.Play(1);
		// Releasing the axis pauses rather than stops: the playback time of over 0.9 seconds is
		// kept, and backward input resumes from it.
		Assert.False(steps.myAudioSource.isPlaying);
		float paused = steps.myAudioSource.time;
		Assert.True(paused > 0.9f);
		Input.SetAxis("Vertical", -1);
		Engine.Step(1 / 60f);
		Assert.True(steps.myAudioSource.isPlaying);
		Assert.True(steps.myAudioSource.time > paused);
	}

	[Fact]
	public void IntroSequenceRunsItsTimingsAndBoardsAndLeavesTheUfo()
	{
		Screen.width = 800;
		Screen.height = 600;
		var camera = new GameObject("intro camera");
		var intro = new GameObject("intro").AddComponent<IntroSequence>();
		intro.myIntroCamRotate = camera.AddComponent<RotateAboutY>();
		intro.myIntroCamLookat = camera.AddComponent<SmoothLookAt>();
		intro.myCamFollow = camera.AddComponent<SmoothFollowEdit>();
		intro.myCamFollow.enabled = false;
		intro.myGUITitle = intro.gameObject.AddComponent<GUITexture>();
		intro.myGUIText = intro.gameObject.AddComponent<GUIText>();
		intro.myGUIText.enabled = false;
		intro.myScript = new[] { "", "one", "two", "three", "four" };
		intro.myUFOButton = new Texture2D { width = 64, height = 32 };
		intro.myRabbitButton = new Texture2D { width = 64, height = 32 };
		intro.myUFO = Engine.MakePrefab(new GameObject("ufo") { tag = "UFO" });
		intro.myRabbit = new GameObject("rabbit");
		intro.myRabbit.transform.position = new Vector3(3, 0, 4);
		intro.myPlayerMovement = intro.myRabbit.AddComponent<PlayerMovement>();
		intro.myPlayerMovement.myPlayerAnim = intro.myRabbit.AddComponent<Animation>();
		intro.myPlayerMovement.myPlayerAnim.AddClip(new AnimationClip(), "walk");
		intro.myPlayerMovement.myWalking = intro.myPlayerMovement.myStanding = "walk";
		intro.myPlayerMovement.gravity = 0;
		intro.myFootsteps = intro.myRabbit.AddComponent<Footsteps>();
		intro.myFootstepsAudio = intro.myFootsteps.myAudioSource = intro.myRabbit.AddComponent<AudioSource>();
		intro.myRabbitController = (CharacterController)intro.myRabbit.GetComponent(typeof(CharacterController));
		intro.myRabbitMesh = intro.myRabbit.AddComponent<SkinnedMeshRenderer>();

		Engine.Play(5.5f);
		// The title stays up through 5.5 seconds and is gone by 6.5. At that point the intro
		// camera hands over to the follow camera and the text turns on, still empty.
		Assert.True(intro.myGUITitle.enabled);
		Assert.Empty(GUI.drawn);
		Engine.Play(1);
		Assert.False(intro.myGUITitle.enabled || intro.myIntroCamRotate.enabled || intro.myIntroCamLookat.enabled);
		Assert.True(intro.myCamFollow.enabled && intro.myGUIText.enabled);
		Assert.Null(intro.myGUIText.text);
		// Each line appears after its wait from the one before: at 13.5, 19.5, 27.5 and 35.5
		// seconds in total.
		foreach ((float wait, string line) in new[] { (7f, "one"), (6f, "two"), (8f, "three"), (8f, "four") }) {
			Engine.Play(wait);
			Assert.Equal(line, intro.myGUIText.text);
		}

		// One frame of walking input comes first, then a click at (650, 190), which the test
		// expects to land on the UFO button.
		Input.SetAxis("Vertical", 1);
		Engine.Step(1 / 60f);
		Input.SetAxis("Vertical", 0);
		Input.mousePosition = new Vector3(650, 190, 0);
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		GameObject ufo = Assert.Single(GameObject.FindGameObjectsWithTag("UFO"));
		Transform rabbit = intro.myRabbit.transform;
		Assert.Same(ufo.transform, rabbit.parent);
		Vector3 boarded = rabbit.position;
		Near(boarded, ufo.transform.position);
		// Boarding spawns one UFO, parents the rabbit to it at its position, disables the rabbit's
		// movement, footsteps, controller and mesh, and stops the footstep sound. Moving the UFO
		// then carries the rabbit.
		Assert.False(intro.myPlayerMovement.enabled || intro.myFootsteps.enabled || intro.myRabbitController.enabled || intro.myRabbitMesh.enabled);
		Assert.False(intro.myFootstepsAudio.isPlaying);
		ufo.transform.position += new Vector3(0, 10, 0);
		Near(boarded + new Vector3(0, 10, 0), rabbit.position);

		// The button is released and pressed again, so the click at (40, 190) is a fresh press.
		Input.SetMouseButton(0, false);
		Input.mousePosition = new Vector3(40, 190, 0);
		Input.SetMouseButton(0, true);
		Engine.Step(1 / 60f);
		// Leaving unparents the rabbit where the UFO carried it, re-enables its parts, and
		// destroys the UFO but not the rabbit.
		Assert.Null(rabbit.parent);
		Near(boarded + new Vector3(0, 10, 0), rabbit.position);
		Assert.True(intro.myPlayerMovement.enabled && intro.myFootsteps.enabled && intro.myRabbitController.enabled && intro.myRabbitMesh.enabled);
		Assert.True(ufo == null);
		Assert.True(rabbit != null);
	}

	[Fact]
	public void CompScriptOpensTheDoorWhenAllGeneratorsAreGone()
	{
		var comp = new GameObject("comp").AddComponent<xAstro_CompScript>();
		comp.transform.position = new Vector3(1, 2, 3);
		comp.myPop = Engine.MakePrefab(new GameObject("pop") { tag = "Pop" });
		comp.myDoorMesh = new GameObject("door").AddComponent<MeshRenderer>();
		comp.myDoorMesh.enabled = false;
		comp.myTimerText = comp.gameObject.AddComponent<TextMesh>();
		comp.myGenerators = new[] { new GameObject("generator") };
		Object.Destroy(comp.myGenerators[0]);
		// The generator is destroyed, and one frame passes with the component disabled. One
		// enabled frame then shows the door, spawns a Pop at the component's position and destroys
		// the component.
		comp.enabled = false;
		Engine.Step(1 / 60f);
		comp.enabled = true;
		Engine.Step(1 / 60f);
		Assert.True(comp.myDoorMesh.enabled);
		Near(comp.transform.position, Assert.Single(GameObject.FindGameObjectsWithTag("Pop")).transform.position);
		Assert.True(comp == null);
	}

	[Fact]
	public void CompScriptCountsDownThenBlowsUpWhatIsLeft()
	{
		var comp = new GameObject("comp").AddComponent<xAstro_CompScript>();
		comp.myPop = Engine.MakePrefab(new GameObject("pop") { tag = "Pop" });
		comp.myTimerText = comp.gameObject.AddComponent<TextMesh>();
		comp.myPlayer = new GameObject("player");
		comp.myPlayer.transform.position = new Vector3(5, 0, 0);
		comp.myGenerators = new[] { new GameObject("generator") };
		comp.myGenerators[0].transform.position = new Vector3(0, 0, 7);
		comp.myGameOverText = comp.gameObject.AddComponent<GUIText>();
		comp.myGameOverText.enabled = false;
		Engine.Play(0.5f, 64);
		// The timer starts at 10 and falls one unit per second, and no Pop appears before it ends.
		Assert.Equal("10", comp.myTimerText.text);
		Engine.Play(5, 64);
		Assert.Equal("5", comp.myTimerText.text);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Pop"));
		Engine.Play(5, 64);
		Assert.Equal("0", comp.myTimerText.text);
		// At zero, Pops appear at the component's object, the player and each generator, in that
		// order. All three are destroyed and the game over text shows.
		Assert.Equal(new[] { Vector3.zero, new Vector3(5, 0, 0), new Vector3(0, 0, 7) },
			System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("Pop"), p => p.transform.position));
		Assert.True(comp == null && comp.myPlayer == null && comp.myGenerators[0] == null);
		Assert.True(comp.myGameOverText.enabled);
	}
}

/*
 * The tests drive the game through Player: Begin builds a scene and calls Start, Frames runs
 * Update and then a Repaint OnGUI for each frame, and Send delivers one mouse event, after whose
 * OnGUI any level a script asked for is loaded at once. Assertions read transforms found by name
 * and the controls that GUI.drawn recorded in the last Repaint. Begin resets the platform, the
 * quit flag and the held keys, and Load clears the live objects, so each test opens with Begin.
 */
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// The stub GUI answers a press only on a MouseUp inside the rect, so this MouseDown serves
	/// scripts that track a press, while the MouseUp triggers the button.
	/// </summary>
	static void Click(float x, float y)
	{
		Player.Send(EventType.MouseDown, x, y);
		Player.Send(EventType.MouseUp, x, y);
	}

	static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	static bool Drawn(string text)
	{
		// GUI.drawn is cleared and refilled only by Frames, so this reflects the last frame run,
		// not any Send since.
		return GUI.drawn.Exists(c => c.text == text);
	}

	// The scene stays for the given frames and the next one is loaded in the frame after them.
	static void LoadsAfter(int frames, string next)
	{
		string scene = Player.scene;
		Player.Frames(frames);
		Assert.Equal(scene, Player.scene);
		// A LoadLevel called during a frame is carried out by Send at the end of that frame's
		// Repaint, so the new scene is in place when Frames(1) returns.
		Player.Frames(1);
		Assert.Equal(next, Player.scene);
	}

	// How straight the camera looks at a thing: 1 dead on.
	static float Aim(Transform camera, Transform thing)
	{
		// Rotating the unit z axis gives the camera's forward. The dot product with the unit
		// direction to the thing is the cosine between them: 1 dead on, 0 at a right angle, -1
		// behind.
		Vector3 f = camera.rotation * new Vector3(0, 0, 1);
		Vector3 d = (thing.position - camera.position).normalized;
		return f.x * d.x + f.y * d.y + f.z * d.z;
	}

	[Fact]
	public void PadMovesCameraInItsOwnAxesWhileHeldAndReddensItsLabel()
	{
		Player.Begin("main01");
		Transform camera = Find("CameraObject");
		// A 90 degree yaw turns local forward onto world +x, so the forward pad should move x and
		// leave z alone.
		camera.eulerAngles = new Vector3(0, 90, 0);
		Player.Send(EventType.MouseDown, 100, 440);
		Player.Frames(3);
		Assert.Equal(8f, camera.position.x, 3);
		Assert.Equal(-40f, camera.position.z, 3);
		// The press point lies in this label's rect: 70 <= 100 < 140 and 420 <= 440 < 480.
		Assert.Contains(("Label", new Rect(70, 420, 70, 60), "Foward", (Color?)Color.red), GUI.drawn);
		// Movement lasts only while the pad is held, so x must stay at 8 over the three frames
		// after the release.
		Player.Send(EventType.MouseUp, 100, 440);
		Player.Frames(3);
		Assert.Equal(8f, camera.position.x, 3);
		Assert.Contains(("Label", new Rect(70, 420, 70, 60), "Foward", (Color?)Color.black), GUI.drawn);
	}

	[Fact]
	public void RocketCameraToggleMovesCameraBetweenHolders()
	{
		Player.Begin("main01");
		Click(145, 330);
		Assert.Same(Find("rocketcamera"), Find("CameraObject").parent);
		Click(145, 330);
		Assert.Same(Find("connectcamera"), Find("CameraObject").parent);
	}

	[Fact]
	public void CameraNeverGoesBelowItsFloor()
	{
		Player.Begin("main01");
		Player.Send(EventType.MouseDown, 100, 557);
		Player.Frames(10);
		// The floor differs by scene: y 2 for CameraObject in main01, 0.4 for Main Camera in
		// main05.
		Assert.Equal(2f, Find("CameraObject").position.y, 3);
		Player.Begin("main05");
		Player.Send(EventType.MouseDown, 100, 557);
		Player.Frames(10);
		Assert.Equal(0.4f, Find("Main Camera").position.y, 3);
	}

	[Fact]
	public void SecondRocketIsReleasedAndMain03FollowsItsClimb()
	{
		Player.Begin("main02");
		Transform camera = Find("CameraObject"), rocket = Find("rocketroot"), main02 = Find("main02");
		Player.Frames(1);
		Assert.Equal(0.5f, rocket.position.y, 3);
		Click(730, 530);
		Assert.Null(main02.parent);
		Assert.False(GameObject.Find("boostermain2").particleSystem.enableEmission);
		Assert.True(GameObject.Find("boostermain3").particleSystem.enableEmission);
		float away = (Find("zero").position - main02.position).magnitude;
		Player.Frames(100);
		Assert.True(camera.eulerAngles.x < 35f);
		// A closing of 30 over 100 frames is 0.3 units per frame, or 18 per second at a deltaTime
		// of 1/60.
		Assert.Equal(away - 30f, (Find("zero").position - main02.position).magnitude, 1);
		Player.Frames(1370);
		// 1 + 100 + 1370 = 1471 frames still leave main02, and main03 is in place by frame 1491.
		Assert.Equal("main02", Player.scene);
		Player.Frames(20);
		Assert.Equal("main03", Player.scene);
	}

	static void OpenCapAndReleaseVehicle()
	{
		Player.Begin("main03");
		Click(730, 530);
		// 180 frames is three seconds at 1/60 s per frame; by then the cap should stand at 90
		// degrees.
		Player.Frames(180);
		Assert.Equal(90f, Find("cap").localRotation.eulerAngles.z, 1);
		Player.Frames(345);
		Assert.Equal(-4.2f, Find("tansagrp").localPosition.x, 1);
		Assert.Equal(6f, Find("tansagrp").localPosition.y, 2);
		// The button at (730, 530) serves each stage in turn: first the cap, then the vehicle
		// release, then the return.
		Click(730, 530);
		Assert.Null(Find("tansagrp").parent);
		Assert.True(GameObject.Find("boostertansa").particleSystem.enableEmission);
		Player.Frames(200);
		Assert.False(GameObject.Find("boostertansa").particleSystem.enableEmission);
	}

	[Fact]
	public void VehicleIsReleasedAndRocketGoesBackToTheEarth()
	{
		OpenCapAndReleaseVehicle();
		Assert.True(Find("tansagrp").position.magnitude < 51f);
		Assert.True(Drawn("Back to\nthe earth"));
		Click(730, 530);
		Assert.Null(Find("rocketobj").parent);
		Assert.Null(Find("Main Camera").parent);
		Assert.True(GameObject.Find("booster").particleSystem.enableEmission);
		Player.Frames(1000);
		Assert.False(GameObject.Find("booster").particleSystem.enableEmission);
		LoadsAfter(1500, "main04");
	}

	[Fact]
	public void BackToTheEarthOnlyWhileCenterFacesWithin75To100()
	{
		OpenCapAndReleaseVehicle();
		Player.Frames(800);
		// After 800 more frames the center's yaw has left the 75 to 100 range, so the script no
		// longer shows the return button and a click there changes nothing.
		Assert.True(Find("center").eulerAngles.y < 75f);
		Assert.False(Drawn("Back to\nthe earth"));
		Click(730, 530);
		Assert.NotNull(Find("rocketobj").parent);
	}

	[Fact]
	public void Main04LoadsMain05After600Frames()
	{
		Player.Begin("main04");
		LoadsAfter(600, "main05");
	}

	[Fact]
	public void ParachuteComesDownAndVehicleControlLoadsMain06()
	{
		Player.Begin("main05");
		Player.Frames(474);
		Animation clip = GameObject.Find("paraobj").animation;
		Assert.Equal("Take 001", clip.playing);
		Assert.Equal(0.5f, clip["Take 001"].speed);
		Player.Frames(20);
		Transform capsule = Find("rocketobj");
		Assert.Null(capsule.parent);
		Assert.True(Find("bom").localScale.x > 0.9f);
		float y = capsule.position.y;
		Player.Frames(579);
		Assert.NotEqual(y, capsule.position.y);
		// 474 + 20 + 579 = 1073 frames show no control button; it appears in the next frame, and
		// the click's OnGUI loads main06 inside Send.
		Assert.False(Drawn("Control\nyour vehicle"));
		Player.Frames(1);
		Click(730, 530);
		Assert.Equal("main06", Player.scene);
	}

	[Fact]
	public void MoonCarDrivesTurnsFallsAndLeans()
	{
		Player.Begin("main06");
		Transform car = Find("car"), ctrl1 = Find("ctrl1"), ctrl2 = Find("ctrl2");
		Player.Send(EventType.MouseDown, 100, 440);
		Player.Frames(100);
		Player.Send(EventType.MouseUp, 100, 440);
		Assert.Equal(1f, ctrl1.position.z, 3);
		Assert.Equal(1f, ctrl2.position.z, 3);
		Assert.Equal(11.7f, car.position.y, 3);
		Player.Send(EventType.MouseDown, 162, 470);
		Player.Frames(100);
		Player.Send(EventType.MouseUp, 162, 470);
		// 57.3 degrees over 100 held frames is 0.573 degrees per frame.
		Assert.Equal(57.3f, car.eulerAngles.y, 1);
		Assert.True(ctrl1.position.z < ctrl2.position.z);
		ctrl1.position = ctrl1.position + new Vector3(0, 0.2f, 0);
		Player.Frames(1);
		// The lean follows the height gap between ctrl1 and ctrl2: a 0.2 rise gives 10 degrees,
		// and a further 2 gives 45.
		Assert.Equal(10f, car.eulerAngles.z, 1);
		ctrl1.position = ctrl1.position + new Vector3(0, 2f, 0);
		Player.Frames(1);
		Assert.Equal(45f, car.eulerAngles.z, 1);
	}

	[Fact]
	public void ChangeCameraRidesTheCarAndComesBack()
	{
		Player.Begin("main06");
		Transform camera = Find("Main Camera"), car = Find("car");
		float aim = Aim(camera, car);
		Player.Frames(10);
		Assert.True(Aim(camera, car) > aim);
		Click(70, 282);
		Assert.Same(car, camera.parent);
		Player.Send(EventType.MouseDown, 100, 440);
		Player.Frames(50);
		Player.Send(EventType.MouseUp, 100, 440);
		// Riding the car for 50 frames, the camera should end at z = -9.5.
		Assert.Equal(0.5f, camera.position.z + 10f, 2);
		Click(70, 282);
		Assert.Null(camera.parent);
		// Leaving the car puts the camera back at (0, 15, -10); the printed forms are compared,
		// not the float fields.
		Assert.Equal(new Vector3(0, 15, -10).ToString(), camera.position.ToString());
	}

	[Theory]
	[InlineData("main02")]
	[InlineData("main03")]
	[InlineData("main04")]
	[InlineData("main05")]
	[InlineData("main06")]
	public void ResetLoadsMain01(string scene)
	{
		Player.Begin(scene);
		Player.Frames(1);
		Click(60, 60);
		Assert.Equal("main01", Player.scene);
	}

	[Theory]
	[InlineData("main02", KeyCode.Home)]
	[InlineData("main03", KeyCode.Escape)]
	[InlineData("main04", KeyCode.Menu)]
	[InlineData("main05", KeyCode.Home)]
	[InlineData("main06", KeyCode.Escape)]
	public void QuitKeysEndTheGameOnAndroidOnly(string scene, KeyCode key)
	{
		Player.Begin(scene);
		// Held keys persist across frames until the next Begin clears them, so the same key is
		// seen on both platforms.
		Input.held.Add(key);
		Player.Frames(1);
		Assert.False(Application.quitting);
		// Begin sets LinuxPlayer again, so this switch reaches no later test.
		Application.platform = RuntimePlatform.Android;
		Player.Frames(1);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void PressOutsideEveryButtonChangesNothing()
	{
		Player.Begin("main02");
		Player.Frames(1);
		Vector3 camera = Find("CameraObject").position;
		// (400, 100) lies outside every control, so neither the held press nor the release may
		// move the camera, detach main02 or stop its booster.
		Player.Send(EventType.MouseDown, 400, 100);
		Player.Frames(3);
		Player.Send(EventType.MouseUp, 400, 100);
		Assert.Equal(camera.ToString(), Find("CameraObject").position.ToString());
		Assert.NotNull(Find("main02").parent);
		Assert.True(GameObject.Find("boostermain2").particleSystem.enableEmission);
	}
}

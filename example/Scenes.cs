// The six scenes, as far as their scripts need them: the objects they find by name, their parent links
// and components, and each scene's script on its camera.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The parent is set while the new object is still at the origin, so x, y and z are offsets in
	/// the parent's frame, or world coordinates when parent is null.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// A child y units below its parent, carrying a ParticleSystem whose emission the show command
	/// reports.
	/// </summary>
	static GameObject Booster(string name, GameObject parent, float y)
	{
		GameObject o = Make(name, parent, 0, y, 0);
		o.AddComponent<ParticleSystem>();
		return o;
	}

	// Makes the named scene and returns the object that holds its script.
	public static GameObject Build(string name)
	{
		// Each scene's script gets its own fresh skin, with every style at its default.
		GUISkin skin = new GUISkin();
		switch (name) {
		case "main01": {
			Make("rocketcamera", null, 0, 60, -20);
			// The inner Make runs first, so CameraObject is built as a child of connectcamera and
			// sits at its world position (0, 10, -40).
			GameObject camera = Make("CameraObject", Make("connectcamera", null, 0, 10, -40), 0, 0, 0);
			camera.AddComponent<BtnClk>().skin = skin;
			return camera;
		}
		case "main02": {
			GameObject rocket = Make("rocketroot", null, 0, 0, 0);
			// These objects hang under rocketroot at the origin: connectmain2 and main02 sit at
			// (0, 30, 0), boostermain2 at (0, 20, 0) and boostermain3 at (0, -5, 0).
			GameObject main02 = Make("main02", Make("connectmain2", rocket, 0, 30, 0), 0, 0, 0);
			Booster("boostermain2", main02, -10);
			Booster("boostermain3", rocket, -5);
			Make("rocketcamera", rocket, 20, 10, 0);
			Make("GameObject", null, 0, 0, 0);
			Make("Directional light", null, 0, 0, 0);
			Make("zero", null, -300, 0, 0);
			GameObject camera = Make("CameraObject", Make("connectcamera", null, 0, 0, 0), 0, 0, 0);
			BtnClk2 script = camera.AddComponent<BtnClk2>();
			script.skin = skin;
			script.target = rocket;
			return camera;
		}
		case "main03": {
			Make("earth", null, 0, 0, 0);
			GameObject center = Make("center", null, 0, 0, 0);
			// With center at the origin, rocketconnect and rocketobj sit at (0, 0, 60), cap at (0,
			// 6, 60) and boostertansa at (0, 2, 60); turning center carries them all around it.
			GameObject rocket = Make("rocketobj", Make("rocketconnect", center, 0, 0, 60), 0, 0, 0);
			Make("cap", rocket, 0, 6, 0);
			Booster("booster", rocket, -6);
			GameObject tansagrp = Make("tansagrp", Make("tansaconnect", rocket, 0, 3, 0), 0, 0, 0);
			Make("tansa", tansagrp, 0, 0, 0);
			Booster("boostertansa", tansagrp, -1);
			// The camera hangs from its own connector on center, at world position (15, 5, 35).
			GameObject camera = Make("Main Camera", Make("cameraconnect", center, 0, 0, 60), 15, 5, -25);
			camera.AddComponent<BtnClk3>().skin = skin;
			return camera;
		}
		case "main04": {
			GameObject camera = Make("Main Camera", null, 0, 0, -10);
			camera.AddComponent<BtnClk4>().skin = skin;
			return camera;
		}
		case "main05": {
			GameObject para = Make("paraobj", null, 0, 0, 0);
			para.AddComponent<Animation>();
			Make("rocketobj", Make("rocketconnect", para, 0, -3, 0), 0, 0, 0);
			Make("bom", null, -52.5f, 0, 40.86f);
			GameObject camera = Make("Main Camera", null, 0, 1, -10);
			camera.AddComponent<BtnClk5>().skin = skin;
			return camera;
		}
		case "main06": {
			Make("car", null, 0, 0, 0);
			Make("ctrl", null, 0, 0, 0);
			Make("ctrl1", null, 0, 0, 0).AddComponent<CharacterController>();
			Make("ctrl2", null, 0, 0, 0).AddComponent<CharacterController>();
			GameObject camera = Make("Main Camera", null, 0, 15, -10);
			camera.AddComponent<BtnClk6>().skin = skin;
			return camera;
		}
		default:
			// Player.Load has already emptied GameObject.live when this throws.
			throw new ArgumentException("no scene " + name);
		}
	}
}

/*
 * Builds a level by hand on the stub engine and drives it: a car with the collision-trigger
 * script, a camera, three viewpoints, panels and sounds. Load_Level must run first, because it
 * clears every object and pending Invoke and sets the static Car that Enter uses. Main then walks
 * through a stunt start, a camera step, a crowd clip and a success.
 */
using System;
using UnityEngine;
using ThirdPersonCamera;

public static class Program {

	public static CollisionTriggering_Script Car;

	public static CollisionTriggering_Script Load_Level () {
		// Clearing keeps a previous level's objects from receiving Update; timeScale is reset
		// because a win leaves it at 0.
		Time.Clear ();
		Time.timeScale = 1f;
		var holder = new GameObject ("Script_Holder").AddComponent<AudioScript> ();
		holder.Complete_Sound = holder.gameObject.AddComponent<AudioSource> ();
		Car = new GameObject ("Car").AddComponent<CollisionTriggering_Script> ();
		var camera = Car.Game_Camera = new GameObject ("Game_Camera");
		camera.AddComponent<Follow> ();
		camera.AddComponent<CameraController> ();
		for (int i = 0; i < 3; i++) {
			var point = new GameObject ("Stunt_Point").transform;
			// Viewpoints sit at (0,10,-10), (10,10,-10) and (20,10,-10) as children 0 to 2.
			point.position = new Vector3 (i, 1, -1) * 10;
			point.SetParent (Car.transform);
		}
		(Car.Win_Panel = new GameObject ("Win_Panel")).SetActive (false);
		Car.Camera_Button = new GameObject ("Camera_Button");
		Car.Canvas_To_Hide = new GameObject ("Canvas");
		Car.Oooh_Sound = Car.gameObject.AddComponent<AudioSource> ();
		for (int i = 1; i <= 5; i++)
			typeof (CollisionTriggering_Script).GetField ("aah_Clip" + i).SetValue (Car, new AudioClip { name = "aah_Clip" + i });
		Car.gameObject.SendMessage ("Start");
		return Car;
	}

	public static GameObject Enter (string tag) {
		var trigger = new GameObject (tag) { tag = tag };
		Car.gameObject.SendMessage ("OnTriggerEnter", trigger.AddComponent<Collider> ());
		return trigger;
	}

	public static void Play (float seconds) {
		// Play(5) runs 300 frames.
		for (int i = 0; i < seconds * 60; i++)
			Time.Step (1f / 60);
	}

	static void Main () {
		Load_Level ();
		Enter ("Stunt_Start_Point");
		Play (5);
		Console.WriteLine ("Camera at " + Car.Game_Camera.transform.position);
		Car.Camera_Increment ();
		Play (5);
		Console.WriteLine ("Camera at " + Car.Game_Camera.transform.position);
		Enter ("Big_One");
		Console.WriteLine ("Crowd plays " + Car.Oooh_Sound.clip.name);
		Enter ("Success_Point");
		Play (6.5f);
		Console.WriteLine ($"Total_Earning {PlayerPrefs.GetInt ("Total_Earning")}, Level_To_Load {PlayerPrefs.GetInt ("Level_To_Load")}");
	}
}

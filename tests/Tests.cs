/*
 * xUnit checks of the stunt script, driven through Program. xUnit builds a new Tests object for
 * each fact, so the field initializer loads a fresh level each time. PlayerPrefs is static and not
 * cleared, so the success test sets its own keys.
 */
using System.Numerics;
using UnityEngine;
using ThirdPersonCamera;
using Xunit;

public class Tests {

	CollisionTriggering_Script car = Program.Load_Level ();

	/// <summary>
	/// Passes if five seconds of frames bring the camera within 0.1 of viewpoint child point.
	/// </summary>
	void Flies_to (int point) {
		Program.Play (5);
		Assert.True (Vector3.Distance (car.Game_Camera.transform.position, car.transform.GetChild (point).position) < 0.1f);
	}

	[Fact]
	public void Stunt_start_flies_to_the_next_viewpoint () {
		Assert.False (car.Camera_Button.activeSelf);
		var trigger = Program.Enter ("Stunt_Start_Point");
		Assert.Equal (0.25f, Time.timeScale);
		Assert.True (car.Camera_Button.activeSelf);
		Assert.Equal ("Untagged", trigger.tag);
		Assert.False (car.Game_Camera.GetComponent<Follow> ().enabled);
		// With three viewpoints the order is 1, then 2, then wrapping to 0.
		Flies_to (1);
		Program.Enter ("Stunt_Start_Point");
		Program.Enter ("Stunt_Start_Point");
		Flies_to (0);
	}

	[Fact]
	public void Camera_button_steps_and_wraps () {
		Program.Enter ("Stunt_Start_Point");
		car.Camera_Increment ();
		Flies_to (2);
		car.Camera_Increment ();
		Flies_to (0);
	}

	[Fact]
	public void Big_one_plays_a_crowd_clip () {
		Program.Enter ("Big_One");
		Assert.True (car.Oooh_Sound.isPlaying);
		Assert.StartsWith ("aah_Clip", car.Oooh_Sound.clip.name);
	}

	[Fact]
	public void Success_point_wins_six_seconds_later () {
		// From 9, a win gives 10, and a second call leaves it at 10.
		PlayerPrefs.SetInt ("Level_To_Load", StaticVariables.MaxLevels - 1);
		PlayerPrefs.SetInt ("Total_Earning", 0);
		Program.Enter ("Stunt_Start_Point");
		Program.Enter ("Success_Point");
		Assert.True (car.audio_Object.Complete_Sound.isPlaying);
		Assert.False (car.Camera_Button.activeSelf);
		Assert.True (car.Game_Camera.GetComponent<Follow> ().enabled);
		Assert.Equal (1f, Time.timeScale);
		// With timeScale back at 1, 5.9 and then 0.2 more seconds bracket the six-second delay.
		Program.Play (5.9f);
		Assert.False (car.Win_Panel.activeSelf);
		Program.Play (0.2f);
		Assert.False (car.Canvas_To_Hide.activeSelf);
		Assert.Equal (500, PlayerPrefs.GetInt ("Total_Earning"));
		Assert.True (car.Win_Panel.activeSelf);
		Assert.Equal (StaticVariables.MaxLevels, PlayerPrefs.GetInt ("Level_To_Load"));
		Assert.Equal (0f, Time.timeScale);
		car.Success_Calling_Funtion ();
		Assert.Equal (StaticVariables.MaxLevels, PlayerPrefs.GetInt ("Level_To_Load"));
	}

	[Fact]
	public void ShowAdd_shows_the_two_interstitials_in_turn () {
		var output = new System.IO.StringWriter ();
		// Captures the lines the stub ad service prints.
		System.Console.SetOut (output);
		StaticVariables.ads = true;
		car.ShowAdd ();
		car.ShowAdd ();
		Assert.True (StaticVariables.ads);
		Assert.Equal ($"MoPub interstitial: {MoPubAds._interstitialOnSelectionId}\nMoPub interstitial: {MoPubAds._interstitialOnGpEndId}\n", output.ToString ());
	}
}

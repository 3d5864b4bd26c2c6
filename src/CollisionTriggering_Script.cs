/*
 * Runs a stunt sequence for the object it sits on, reacting to tagged trigger volumes. Entering a
 * stunt start slows time to a quarter, takes the camera from its follow scripts and lets Update
 * ease it toward one of three child points, which Camera_Increment cycles. A Big_One volume plays
 * one of five random clips. A success point restores the camera and normal time, then six seconds
 * later shows the win panel, awards earnings, advances the saved level, pauses and shows an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using Analytics;

public class CollisionTriggering_Script : MonoBehaviour {


	public GameObject Stunt_Point_One;
	public GameObject Stunt_Point_Two;
	public GameObject Stunt_Point_Three;
	public GameObject Game_Camera;


	public bool checker;
	public AudioScript audio_Object;

	public GameObject Win_Panel;
	public GameObject Camera_Button;
	public GameObject Canvas_To_Hide;


	public Animator Anim;


	/// <summary>
	/// Selects which stunt point Update targets, kept in 0 to 2 by the modulo after each increment;
	/// it starts at 0, so the first stunt start moves it to 1.
	/// </summary>
	int switcher;
	public AudioSource Oooh_Sound;
	public AudioClip aah_Clip1;
	public AudioClip aah_Clip2;
	public AudioClip aah_Clip3;
	public AudioClip aah_Clip4;
	public AudioClip aah_Clip5;





	void Start () {

		audio_Object = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
		checker = false;
		Camera_Button.SetActive(false);
	}

	/// <summary>
	/// Lerp factors scaled by deltaTime ease the camera a fraction of the remaining gap each frame;
	/// LookAt runs last, so the camera faces this object.
	/// </summary>
	void Update () {

		if (switcher == 0 && checker) {
			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_One.transform.position, 5.0f * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_One.transform.rotation, 3.0f * Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);
		}



		if (switcher == 1 && checker) {
			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_Two.transform.position, 5.0f * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_Two.transform.rotation, 3.0f * Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);
		}

		if (switcher == 2 && checker) {
			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_Three.transform.position, 5.0f * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_Three.transform.rotation, 3.0f * Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);
		}
	}

	/// <summary>
	/// StaticVariables.ads toggles between two interstitial placements: true shows the selection
	/// one and clears it, false shows the game-end one and sets it.
	/// </summary>
	public void ShowAdd()
	{
		if (StaticVariables.ads == true) {
			MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
			StaticVariables.ads = false;
		}
		else
		{
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			StaticVariables.ads = true;
		}
	}

	void OnTriggerEnter (Collider col)
	{


		if (col.gameObject.tag == "Stunt_Start_Point") {
			Time.timeScale = 0.25f;
			// This object needs at least three children, taken in order as points one to three.
			Stunt_Point_One = gameObject.transform.GetChild (0).gameObject;
			Stunt_Point_Two = gameObject.transform.GetChild (1).gameObject;
			Stunt_Point_Three = gameObject.transform.GetChild (2).gameObject;
			// For example, 2 becomes 3, then wraps to 0.
			switcher++;
			switcher = switcher % 3;
		
			Camera_Button.SetActive (true);
			// Retagging keeps this volume from firing again.
			col.gameObject.tag = "Untagged";
			checker = true;
			Game_Camera.GetComponent<ThirdPersonCamera.Follow> ().enabled = false;
			Game_Camera.GetComponent<ThirdPersonCamera.CameraController> ().enabled = false;
		}


		if (col.gameObject.tag == "Big_One") {
			// The integer overload excludes the maximum, so i is 0 to 4, one per clip.
			int i = Random.Range (0, 5);
			if(i == 0)
			{
				Oooh_Sound.clip = aah_Clip1;
			}
			if(i == 1)
			{
				Oooh_Sound.clip = aah_Clip2;
			}
			if(i == 2)
			{
				Oooh_Sound.clip = aah_Clip3;
			}
			if(i == 3)
			{
				Oooh_Sound.clip = aah_Clip4;
			}
			if(i == 4)
			{
				Oooh_Sound.clip = aah_Clip5;
			}
			Oooh_Sound.Play ();
		}


		if (col.gameObject.tag == "Success_Point") {
			
			audio_Object.playCompleteSound ();
			Camera_Button.SetActive (false);
			checker = false;
			col.gameObject.tag = "Untagged";
			print ("Success Point Triggered");
			Game_Camera.GetComponent<ThirdPersonCamera.Follow> ().enabled = true;
			Game_Camera.GetComponent<ThirdPersonCamera.CameraController> ().enabled = true;
			print ("has hit the success Point");
			Time.timeScale = 1f; 

			// The delay uses scaled time, which is back at 1 here.
			Invoke("Success_Calling_Funtion",6.0f);
		}





	}
	public void Camera_Increment()
	{
		switcher++;
		switcher = switcher % 3;
	}

	public void Success_Calling_Funtion()
	{
		Canvas_To_Hide.SetActive (false);
		// GetInt yields 0 for a missing key, so the first award stores 500.
		PlayerPrefs.SetInt ("Total_Earning", PlayerPrefs.GetInt ("Total_Earning") + 500);

		Win_Panel.SetActive (true);

		MonoSingleton<Flurry>.Instance.LogEvent ("success");

		// The saved level only advances while below MaxLevels.
		if (StaticVariables.MaxLevels > PlayerPrefs.GetInt ("Level_To_Load")) {
			PlayerPrefs.SetInt ("Level_To_Load", PlayerPrefs.GetInt ("Level_To_Load") + 1);
			print ("Level Win Player Pref Incremented");
		}
		Time.timeScale = 0f; 
		ShowAdd ();


	}

}

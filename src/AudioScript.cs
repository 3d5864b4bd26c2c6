/*
 * Plays the level-complete sound through the AudioSource in Complete_Sound.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

	public AudioSource Complete_Sound;

	public void playCompleteSound () {
		Complete_Sound.Play ();
	}
}

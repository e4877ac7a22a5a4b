/*
 * Plays the attached audio the first time a trigger is entered, never again.
 */
using UnityEngine;

[System.Serializable]
public class SplashPlay : MonoBehaviour {

	private bool played = false;

	

	void Start () {
		
	}

	void OnTriggerEnter2D () {
		Debug.Log("stuff");

		if (!audio.isPlaying && played==false)
		{
			audio.Play();
			played = true;
		}
	}
}

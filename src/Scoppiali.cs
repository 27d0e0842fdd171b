/*
 * Plays its sound on each click or touch below the top eleventh of the screen while time is
 * running.
 */
using UnityEngine;

public class Scoppiali : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// Integer maths: at 1920 pixels tall, the cutoff is 1745.
			if (Input.mousePosition.y < Screen.height * 10/11 && Time.timeScale == 1) {
				GetComponent<AudioSource> ().Play ();
			}
		}
	}
}

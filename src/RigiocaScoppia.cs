/*
 * Replay button whose animator stays frozen until pressed. Pressing it plays a sound, disables the
 * button and runs the animation at double speed for 0.25 s. The animation then stops and Scoppia
 * reloads 0.2 s later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RigiocaScoppia : MonoBehaviour {

	public GameObject transizione;

	void Start () {
		GetComponent<Animator> ().speed = 0;
	}

	void Update () {

	}

	public void rigioca () {
		transizione.SetActive (true);
		GetComponent<AudioSource> ().Play ();
		StartCoroutine ("animazione");
	}

	IEnumerator animazione () {
		GetComponent<Button> ().interactable = false;
		GetComponent<Animator> ().speed = 2;
		yield return new WaitForSeconds (0.25f);
		GetComponent<Animator> ().speed = 0;
		yield return new WaitForSeconds (0.2f);
		SceneManager.LoadScene ("Scoppia");
		GetComponent<Button> ().interactable = true;
	}
}

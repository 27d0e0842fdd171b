/*
 * Starts Scoppia from the menu: shows the transition, tears down the banner, plays the button's
 * animation and sound, destroys the menu music object and loads the scene after 0.25 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class VaiScoppa : MonoBehaviour {

	public GameObject transizione;

	void Start () {

	}

	void Update () {

	}

	public void vaiScoppia () {
		transizione.SetActive (true);
		GameObject.Find ("Banner").GetComponent<BannerSotto> ().distruggi ();
		Destroy(GameObject.Find ("Banner"));
		GetComponent<Animation> ().Play ();
		GetComponent<AudioSource> ().Play();
		Destroy (GameObject.Find ("SuonoMenu"));
		StartCoroutine ("click");
	}

	IEnumerator click () {
		// This wait is 0.25 s, longer than the 0.2 s used by the other mode buttons.
		yield return new WaitForSeconds (0.25f);
		SceneManager.LoadScene ("Scoppia");
	}
}

/*
 * Starts Memory from the menu: shows the transition, tears down the banner, plays the button's
 * animation and sound, destroys the menu music object and loads the scene after 0.2 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class VaiMemory : MonoBehaviour {

	public GameObject transizione;

	void Start () {

	}
	
	void Update () {

	}

	public void vaiMemory () {
		transizione.SetActive (true);
		// The banner's distruggi runs before its object is destroyed.
		GameObject.Find ("Banner").GetComponent<BannerSotto> ().distruggi ();
		Destroy(GameObject.Find ("Banner"));
		GetComponent<Animation> ().Play ();
		GetComponent<AudioSource> ().Play();
		Destroy (GameObject.Find ("SuonoMenu"));
		StartCoroutine ("click");
	}

	IEnumerator click () {
		yield return new WaitForSeconds (0.2f);
		SceneManager.LoadScene ("Memory");
	}
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italiano : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public void click()
	{
		// Any non-zero value makes the language scene skip itself on the next launch.
		PlayerPrefs.SetInt ("lingua", 1);
		GetComponent<AudioSource> ().Play ();
		GetComponent<Animation> ().Play ();
		StartCoroutine("menu");
	}
		
	IEnumerator menu()
	{
		// Lets the click sound and animation start before the scene is replaced.
		yield return new WaitForSeconds (0.2f);
		SceneManager.LoadScene("Menu");

	}
}

/*
 * Restarts Scoppia from the pause menu. timeScale goes back to 1 first because WaitForSeconds uses
 * scaled time and would never finish at 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RigiocaPausaScoppia : MonoBehaviour {

	public GameObject transizione;

	void Start () {

	}
	
	void Update () {

	}

	public void Rigioca () {
		transizione.SetActive (true);
		Time.timeScale = 1;
		StartCoroutine ("click");
	}

	IEnumerator click () {
		yield return new WaitForSeconds (0.2f);
		SceneManager.LoadScene ("Scoppia");
	}
}

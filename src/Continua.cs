/*
 * Resumes play from its button or the Escape key, undoing Pausa.PauseActive: the music resumes,
 * replay is enabled again, the menu is hidden, the continue button animates, and then it swaps
 * back to the pause button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Continua : MonoBehaviour {
	public AudioSource vai;
	public Button continua;
	public Button pausa;
	public Button Rigioca;
	public AudioSource musica;
	public GameObject menupausa;

	// Use this for initialization
	void Start () 
	{
		continua.GetComponent<Animator> ().speed = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			PauseDisable ();
		}
		
	}

	public void PauseDisable()
	{
		vai.Play ();
		Rigioca.interactable = true;
		musica.UnPause ();
		StartCoroutine ("animazionecontinua");
		// Gameplay and the scaled timers run again from here, while the coroutine waits on
		// unscaled time and so does not depend on this line.
		Time.timeScale = 1;
	}

	IEnumerator animazionecontinua()
	{
		menupausa.SetActive (false);
		continua.GetComponent<Animator> ().speed = 2;
		float waitTime = 0.25f;
		float t = Time.unscaledTime + waitTime;


		while (Time.unscaledTime < t) 
		{
			yield return null;
		}
	
		continua.gameObject.SetActive (false);
		pausa.gameObject.SetActive (true);

		continua.GetComponent<Animator> ().speed = 0;
	}
}

/*
 * Pauses from its button or the Escape key, but Escape only works while indietro is true, and game
 * over clears it. It opens the animated pause menu, disables replay, pauses the music and sets
 * timeScale to 0, then swaps the pause button for the continue button. Continua reverses these
 * steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pausa : MonoBehaviour {

	public GameObject menupausa;
	public Button continua;
	public Button pausa;
	private Animator a;
	public Button Rigioca;
	public AudioSource musica;
	public bool indietro;
	// Use this for initialization
	void Start () 
	{
		indietro = true;
		menupausa.SetActive (false);
		continua.gameObject.SetActive (false);
		pausa.gameObject.SetActive (true);

		a = pausa.GetComponent<Animator> ();
		a.speed = 0;

	}	
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)&& indietro) 
		{
			PauseActive ();
		}
		
	}

	public void PauseActive()
	{
		GetComponent<AudioSource> ().Play ();
		menupausa.SetActive (true);
		menupausa.GetComponent<MenuPausa>().AttivaMenu();
		Rigioca.interactable = false;
		musica.Pause ();
		StartCoroutine ("animazionepausa");

		Time.timeScale = 0;
	}

	IEnumerator animazionepausa()
	{
		a.speed = 2;
		float waitTime = 0.25f;
		float t = Time.unscaledTime + waitTime;
		// Unscaled time keeps this 0.25 s wait running after timeScale is set to 0.
		while (Time.unscaledTime < t) 
		{
			yield return null;
		}

		pausa.gameObject.SetActive (false);
		continua.gameObject.SetActive (true);

		a.speed = 0;
	}
}

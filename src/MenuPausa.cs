/*
 * Plays the pause menu's Animator for 0.4 s of real time each time AttivaMenu is called, and keeps
 * it frozen otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuPausa : MonoBehaviour {
	private Animator a;
	// Use this for initialization
	void Start () 
	{
		a = GetComponent<Animator> ();
		a.speed = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void AttivaMenu()
	{
		StartCoroutine ("animazionepausa");

	}

	IEnumerator animazionepausa()
	{
		a.speed = 2;
		float waitTime = 0.4f;
		float t = Time.unscaledTime + waitTime;
		// It measures unscaled time because Time.timeScale may already be 0.
		while (Time.unscaledTime < t) 
		{
			yield return null;
		}

		a.speed = 0;
	}

	
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the needle up and down between about y 3.87 and 4 without end.
/// </summary>
public class Ago : MonoBehaviour {
	private Vector3 posizionesu;

	// Use this for initialization
	void Start () 
	{

		posizionesu = new Vector3(0,4.10f,0);

		StartCoroutine ("spostasu");
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnCollisionEnter2D()
	{
		GetComponent<AudioSource> ().Play ();
	}

	IEnumerator spostasu()
	{
		// At the top it hands over to the downward loop; each hand-off starts the other coroutine
		// and ends this one.
		if (transform.position.y >= 4) 
		{
			StartCoroutine("spostagiu");
			yield break;
		}

		// Eases 5% of the remaining distance toward y 4.10 each physics step, so it passes y 4 but
		// slows as it nears 4.10.
		transform.position = Vector3.Lerp(transform.position, posizionesu, 0.05f);

		yield return new WaitForFixedUpdate ();
		StartCoroutine ("spostasu");
	}

	IEnumerator spostagiu()
	{
		if (transform.position.y <= 3.87) 
		{
			StartCoroutine("spostasu");
			yield break;
		}
					
		// Steps down a fixed 0.025 units per physics step.
		transform.Translate (new Vector3 (0, -0.025f, 0));
		yield return new WaitForFixedUpdate ();
		StartCoroutine ("spostagiu");
	}


}

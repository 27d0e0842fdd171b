/*
 * Every second, plays the band animations that match how inflated the two balloons are. Each
 * 0.1-wide band of localScale.x, from 0.1 up to 1, has its own pair of Animation components, and
 * scale above 1 has one more pair. A band fires if either balloon is inside it, so two bands fire
 * in the same pass when the balloons differ. The checks stop for good once either balloon is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fascia1 : MonoBehaviour {
	public GameObject palloncino1, palloncino2;
	public Animation Animazione1giu;
	public Animation Animazione2su, Animazione2giu, Animazione3su, Animazione3giu, Animazione4su, Animazione4giu;
	public Animation Animazione5su, Animazione5giu, Animazione6su, Animazione6giu, Animazione7su, Animazione7giu, Animazione8su, Animazione8giu, Animazione9su, Animazione9giu, Animazione10su, Animazione10giu;
	// Use this for initialization
	void Start () 
	{

		StartCoroutine ("Verifica");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator Verifica()
	{

		// This uses Unity's destroyed-object test: after either balloon is destroyed it is false,
		// and the coroutine yields one frame and ends.
		if (palloncino1 && palloncino2) 
		{
			// && binds tighter than ||, so each balloon's own range test stays grouped; a scale of
			// 0.15 on either balloon plays this object's own Animation together with
			// Animazione1giu.
			if ((palloncino1.transform.localScale.x < 0.2) && (palloncino1.transform.localScale.x >= 0.1) || (palloncino2.transform.localScale.x < 0.2) && (palloncino2.transform.localScale.x >= 0.1)) 
			{
				GetComponent<Animation> ().Play ();
				Animazione1giu.Play ();
			}

			// For example, a scale of 0.25 plays the second band's up and down pair.
			if ((palloncino1.transform.localScale.x < 0.3) && (palloncino1.transform.localScale.x >= 0.2) || (palloncino2.transform.localScale.x < 0.3) && (palloncino2.transform.localScale.x >= 0.2)) 
			{
				Animazione2su.Play ();
				Animazione2giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.4) && (palloncino1.transform.localScale.x >= 0.3) || (palloncino2.transform.localScale.x < 0.4) && (palloncino2.transform.localScale.x >= 0.3)) 
			{
				Animazione3su.Play ();
				Animazione3giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.5) && (palloncino1.transform.localScale.x >= 0.4) || (palloncino2.transform.localScale.x < 0.5) && (palloncino2.transform.localScale.x >= 0.4)) 
			{
				Animazione4su.Play ();
				Animazione4giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.6) && (palloncino1.transform.localScale.x >= 0.5) || (palloncino2.transform.localScale.x < 0.6) && (palloncino2.transform.localScale.x >= 0.5)) 
			{
				Animazione5su.Play ();
				Animazione5giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.7) && (palloncino1.transform.localScale.x >= 0.6) || (palloncino2.transform.localScale.x < 0.7) && (palloncino2.transform.localScale.x >= 0.6)) 
			{
				Animazione6su.Play ();
				Animazione6giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.8) && (palloncino1.transform.localScale.x >= 0.7) || (palloncino2.transform.localScale.x < 0.8) && (palloncino2.transform.localScale.x >= 0.7)) 
			{
				Animazione7su.Play ();
				Animazione7giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 0.9) && (palloncino1.transform.localScale.x >= 0.8) || (palloncino2.transform.localScale.x < 0.9) && (palloncino2.transform.localScale.x >= 0.8)) 
			{
				Animazione8su.Play ();
				Animazione8giu.Play ();
			}

			if ((palloncino1.transform.localScale.x < 1) && (palloncino1.transform.localScale.x >= 0.9) || (palloncino2.transform.localScale.x < 1) && (palloncino2.transform.localScale.x >= 0.9)) 
			{
				Animazione9su.Play ();
				Animazione9giu.Play ();
			}

			if ((palloncino1.transform.localScale.x > 1) || (palloncino2.transform.localScale.x > 1)) 
			{
				Animazione10su.Play ();
				Animazione10giu.Play ();
			}

			yield return new WaitForSeconds (1);
			// Yielding the nested enumerator runs the next pass inside this one, which makes a
			// loop with a one-second period for as long as both balloons exist.
			yield return Verifica ();
		}


		yield return null;

	}
}

/*
 * Moves a balloon upward on a fixed tick while time runs, sways it with two coroutines that
 * restart each other, and on a tap away from UI plays sounds, spawns a burst, adds points and
 * destroys it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class PallonciniCheVolano : MonoBehaviour {

	private float tempo;
	private GameObject punteggi;
	private Quaternion rotazione;

	void Start () {
		punteggi = GameObject.Find ("Punteggi");
		rotazione = transform.rotation;
		int direzione = Random.Range (0, 2);
		if (direzione == 1)
			StartCoroutine ("spostaDestra");
		else
			StartCoroutine ("spostaSinistra");
	}
	
	void Update () {
		tempo -= Time.deltaTime;
		// Each step lasts 0.01 s, but at most one step runs per frame. The step grows with
		// Punteggi.velocita, which is round × 0.005.
		if (Time.timeScale == 1 && tempo <= 0) {
			tempo = 0.01f;
			transform.Translate (0, (0.05f + punteggi.GetComponent<Punteggi> ().velocita), 0);
		}
	}

	void OnMouseDown () {
		if (!EventSystem.current.IsPointerOverGameObject () && Time.timeScale == 1) {
			Vibration.Vibrate(20);
			// The tap position is converted from screen to world coordinates, and the burst is
			// spawned there.
			Vector2 posizione = Camera.main.ScreenToWorldPoint (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
			GameObject.Find ("Scoppio").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Blink").GetComponent<AudioSource> ().Play ();
			Instantiate (Resources.Load ("Scoppio"), posizione, transform.rotation);
			// Each pop adds the current round number, so a pop in round 3 adds 3 points.
			punteggi.GetComponent<Punteggi> ().punti += 1 * GameObject.Find ("Apparizioni").GetComponent<Apparizioni> ().round;
			Destroy (gameObject);
		}
	}

	IEnumerator spostaDestra () {
		// This compares the quaternion's z component, not an angle in degrees, with the starting
		// value plus 0.1. Each pass rotates 0.5 degrees, then the coroutine restarts itself after
		// 0.02 s.
		if (transform.rotation.z >= rotazione.z + 0.1f) {
			StartCoroutine ("spostaSinistra");
			yield break;
		}
		transform.Rotate (new Vector3 (0, 0, 0.5f));
		yield return new WaitForSeconds (0.02f);
		StartCoroutine ("spostaDestra");
	}

	IEnumerator spostaSinistra () {
		if (transform.rotation.z <= rotazione.z - 0.1f) {
			StartCoroutine ("spostaDestra");
			yield break;
		}
		transform.Rotate (new Vector3 (0, 0, -0.5f));
		yield return new WaitForSeconds (0.02f);
		StartCoroutine ("spostaSinistra");
	}
}

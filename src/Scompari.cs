/*
 * Fades this sprite's alpha by 0.05 every 0.02 s, reaching zero after about 20 steps (0.4 s), and
 * destroys the object after 1 s.
 */
using UnityEngine;
using System.Collections;

public class Scompari : MonoBehaviour {

	void Start () {
		StartCoroutine ("Distruggi");
		StartCoroutine ("opacita");
	}
	
	void Update () {
	
	}

	IEnumerator Distruggi () {
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}

	IEnumerator opacita () {
		while (true) {
			GetComponent<SpriteRenderer> ().color -= new Color (0, 0, 0, 0.05f);
			yield return new WaitForSeconds (0.02f);
		}
	}
}

/*
 * Waits two seconds, then lowers the attached Image's alpha by 0.05 per step until it reaches
 * zero, plays the menu audio and destroys its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SplashScreen : MonoBehaviour {

	public AudioSource menu;

	private float tempo;
	private float attesa;
	private bool vai;

	private void Start () {
		attesa = 2f;
		vai = false;
	}

	private void Update () {		

		tempo -= Time.deltaTime;
		attesa -= Time.deltaTime;

		if (attesa <= 0f && tempo <= 0f) {
			// Steps come at most once per frame, so the fade slows when frames take longer than
			// 0.01 seconds.
			tempo = 0.01f;

			Image immagine = GetComponent<Image> ();
			immagine.color -= new Color (0, 0, 0, 0.05f);

			if (GetComponent<Image> ().color.a <= 0f) {
				menu.Play ();
				Destroy (gameObject);
			}
		}
	}
}

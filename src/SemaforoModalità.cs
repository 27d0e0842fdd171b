/*
 * Menu card for the Semaforo mode, unlocked after 15 stored games. When unlocked, the lock is
 * hidden and the card keeps wobbling. Pressing an unlocked card disables the other cards, hides
 * the other modes, plays its animation and sound, and glides the balloon toward the centre.
 * Pressing a locked card flashes a lock message for 1.5 s instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SemaforoModalità : MonoBehaviour {

	public GameObject palloncino;
	public GameObject scoppia;
	public GameObject commuta;
	public GameObject timeattack;
	public GameObject memory;
	private Vector3 centro;
	private Vector3 posizione;
	private int animazione;
	public Button polaroid1;
	public Button polaroid2;
	public Button polaroid3;
	public Button polaroid5;
	public bool alcentro;
	public GameObject bloccato;
	public GameObject catenaccio;

	void Start () {
		if (PlayerPrefs.GetInt ("partite") >= 15) {
			StartCoroutine ("ruotaDestra");
			catenaccio.SetActive (false);
		}
		posizione = transform.position;
		// y is half the screen height in pixels, using integer division, so 1920 gives 960.
		centro = new Vector3(palloncino.transform.position.x, Screen.height/2,0);
		alcentro = false;
	}

	void Update () {
		if (alcentro) {
			// Each frame covers 5% of the remaining distance, so the balloon slows as it
			// approaches and never lands exactly on the target.
			palloncino.transform.position = Vector3.Lerp (palloncino.transform.position, centro, 0.05f);
		}
	}

	/// <summary>
	/// The unlock is checked again here, so games played since Start also count.
	/// </summary>
	public void semaforomodalità () {
		if (PlayerPrefs.GetInt ("partite") >= 15) {
			polaroid1.interactable = false;
			polaroid2.interactable = false;
			polaroid3.interactable = false;
			polaroid5.interactable = false;
			GetComponent<Animation> ().Play ();
			commuta.SetActive (false);
			scoppia.SetActive (false);
			timeattack.SetActive (false);
			memory.SetActive (false);
			GetComponent<Button> ().interactable = false;
			GetComponent<AudioSource> ().Play ();
			alcentro = true;
			GetComponent<Animation> ().Play ();
		} else {
			StartCoroutine ("Bloccato");
		}
	}

	IEnumerator ruotaDestra () {
		// The card rotates 1.5 degrees every 0.02 s. It turns back once the quaternion z passes
		// the start position's z plus 0.02.
		if (transform.rotation.z >= posizione.z + 0.02f) {
			// After three left swings, the position is reset and the card waits 2 s before the
			// counter restarts.
			if (animazione == 3) {
				transform.position = posizione;
				yield return new WaitForSeconds (2f);
				animazione = 0;
			}
			StartCoroutine ("ruotaSinistra");
			yield break;
		}
		transform.Rotate (new Vector3 (0, 0, 1.5f));
		yield return new WaitForSeconds (0.02f);
		StartCoroutine ("ruotaDestra");
	}

	IEnumerator ruotaSinistra () {
		if (transform.rotation.z <= posizione.z - 0.02f) {
			animazione++;
			StartCoroutine ("ruotaDestra");
			yield break;
		}
		transform.Rotate (new Vector3 (0, 0, -1.5f));
		yield return new WaitForSeconds (0.02f);
		StartCoroutine ("ruotaSinistra");
	}

	/// <summary>
	/// Every button is disabled while the lock message shows, so no press can interrupt it.
	/// </summary>
	IEnumerator Bloccato () {
		polaroid1.interactable = false;
		polaroid2.interactable = false;
		polaroid3.interactable = false;
		polaroid5.interactable = false;
		GetComponent<Button> ().interactable = false;
		bloccato.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		bloccato.SetActive (false);
		polaroid1.interactable = true;
		polaroid2.interactable = true;
		polaroid3.interactable = true;
		polaroid5.interactable = true;
		GetComponent<Button> ().interactable = true;
	}
	}

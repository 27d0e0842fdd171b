/*
 * Handles one traffic-light balloon: it sways from side to side and checks each tap against the
 * light. Each light state allows one balloon: Palloncino1 for light 0, Palloncino4 for light 1 and
 * Palloncino5 for light 2. Tapping any other ends the game through ApparizioniSemaforo.haiperso.
 * After any accepted tap, the pop sounds play, the pop effect spawns and the balloon is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PallonciniSemaforo : MonoBehaviour {
    public Vector3 posizione;
	// Use this for initialization
	void Start ()
    {
        // The saved position is the sway reference; balloons spawned from a Vector2 have z 0.
        posizione = transform.position;
        StartCoroutine("ruotaDestra");
	}
	
	// Update is called once per frame
	void Update ()
    {

	}
    private void OnMouseDown() {
        // Taps over UI elements, or while time is frozen, do nothing.
        if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Time.timeScale == 1) {
            if ((name == "Palloncino2Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 0) || (name == "Palloncino3Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 0) || (name == "Palloncino4Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 0) || (name == "Palloncino5Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 0) || (name == "Palloncino6Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 0)) {
                GameObject.Find("Apparizioni").GetComponent<ApparizioniSemaforo>().haiperso();
            } else if ((name == "Palloncino1Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 1) || (name == "Palloncino2Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 1) || (name == "Palloncino3Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 1) || (name == "Palloncino5Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 1) || (name == "Palloncino6Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 1)) {
                GameObject.Find("Apparizioni").GetComponent<ApparizioniSemaforo>().haiperso();
            } else if ((name == "Palloncino1Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 2) || (name == "Palloncino2Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 2) || (name == "Palloncino3Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 2) || (name == "Palloncino4Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 2) || (name == "Palloncino6Semaforo(Clone)" && GameObject.Find("Semaforo").GetComponent<Semaforo>().i == 2)) {
                GameObject.Find("Apparizioni").GetComponent<ApparizioniSemaforo>().haiperso();
            }
            // Runs for right and wrong taps alike, so the balloon always pops.
            GameObject.Find("Scoppio").GetComponent<AudioSource>().Play();
            // Maps the mouse position to a world point so the effect appears where the tap landed.
            Vector2 touchPos = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            Instantiate(Resources.Load("Scoppio"), touchPos, transform.rotation);
            GameObject.Find("Blink").GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Sways the balloon by 1.5° steps every 0.02 s. rotation.z is a quaternion component, not
    /// degrees. Each step starts the next coroutine and ends.
    /// </summary>
    IEnumerator ruotaDestra() {
        // Compares the quaternion's z with the bound. With reference z 0 and an untilted start,
        // 0.02 is passed at 3°, since sin(1.5°) ≈ 0.026, so the balloon swings about ±3°.
        if(transform.rotation.z >= posizione.z + 0.02f) {
            StartCoroutine("ruotaSinistra");
            yield break;
        }
        transform.Rotate(new Vector3(0, 0, 1.5f));
        // WaitForSeconds uses scaled time, so the sway freezes while Time.timeScale is 0.
        yield return new WaitForSeconds(0.02f);
        StartCoroutine("ruotaDestra");
    }
    IEnumerator ruotaSinistra() {
        if(transform.rotation.z <= posizione.z - 0.02f) {
            StartCoroutine("ruotaDestra");
            yield break;
        }
        transform.Rotate(new Vector3(0, 0, -1.5f));
        yield return new WaitForSeconds(0.02f);
        StartCoroutine("ruotaSinistra");
    }
}

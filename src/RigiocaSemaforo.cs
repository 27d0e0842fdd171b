/*
 * Replay button: its animation stays frozen until it is pressed. It then plays at double speed for
 * 0.25 s, stops, and loads the traffic-light scene 0.2 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RigiocaSemaforo : MonoBehaviour {
    public GameObject transizione;
	// Use this for initialization
	void Start ()
    {
        GetComponent<Animator>().speed = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void rigioca() {
        transizione.SetActive(true);
        GetComponent<AudioSource>().Play();
        StartCoroutine("animazione");
    }
    IEnumerator animazione() {
        // The button is disabled during the sequence so repeated presses don't start it again.
        // Both waits use scaled time, so the sequence needs Time.timeScale above zero.
        GetComponent<Button>().interactable = false;
        GetComponent<Animator>().speed = 2;
        yield return new WaitForSeconds(0.25f);
        GetComponent<Animator>().speed = 0;
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("Semaforo");
        GetComponent<Button>().interactable = true;
    }
}

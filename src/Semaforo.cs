/*
 * Shows the traffic light that decides which balloon may be tapped. i holds a random state 0, 1 or
 * 2, picks the matching sprite and is read by ApparizioniSemaforo and PallonciniSemaforo. Cambia
 * draws again and may land on the same state. Two coroutines keep the light swaying.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Semaforo : MonoBehaviour {
    float tempo;
    Quaternion rotazione;
    public Sprite[] immagini;
    public int i;
    // Use this for initialization
    void Start ()
    {
        rotazione = transform.rotation;
        StartCoroutine("ruotaDestra");
        i = Random.Range(0, 3);
        GetComponent<SpriteRenderer>().sprite = immagini[i];
    }
	// Update is called once per frame
	void Update ()
    {
	}
    IEnumerator ruotaDestra() {
        // From an untilted start, the light turns back after about 29 steps of 0.2°, when the
        // quaternion z passes 0.05 (about 5.8°). Each step also shifts it 0.003 along local x.
        if(transform.rotation.z >= rotazione.z + 0.05f) {
            StartCoroutine("ruotaSinistra");
            yield break;
        }
        transform.Rotate(new Vector3(0, 0, 0.2f));
        transform.Translate(new Vector3(0.003f, 0, 0));
        yield return new WaitForSeconds(0.02f);
        StartCoroutine("ruotaDestra");
    }
    IEnumerator ruotaSinistra() {
        if(transform.rotation.z <= rotazione.z - 0.05f) {
            StartCoroutine("ruotaDestra");
            yield break;
        }
        transform.Rotate(new Vector3(0, 0, -0.2f));
        transform.Translate(new Vector3(-0.003f, 0, 0));
        yield return new WaitForSeconds(0.02f);
        StartCoroutine("ruotaSinistra");
    }
    public void Cambia() {
        i = Random.Range(0, 3);
        GetComponent<SpriteRenderer>().sprite = immagini[i];
    }
}

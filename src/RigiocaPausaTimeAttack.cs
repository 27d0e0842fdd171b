/*
 * Restarts the time-attack scene from the pause menu, restoring time first, because the 0.2 s
 * scaled wait before loading would never end while frozen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RigiocaPausaTimeAttack : MonoBehaviour {
    public GameObject transizione;
    void Start ()
    {
		
	}
	void Update ()
    {
		
	}
    public void Rigioca() {
        transizione.SetActive(true);
        Time.timeScale = 1;
        StartCoroutine("click");
    }
    IEnumerator click() {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("TimeAttack");
    }
}

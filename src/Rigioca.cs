/*
 * Replay button: shows the transition, plays a click sound, runs its animation briefly, then loads
 * the Commuta scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Rigioca : MonoBehaviour
{
    public GameObject transizione;

    // Use this for initialization
    void Start()
    {
        GetComponent<Animator>().speed = 0f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void rigioca()
    {
        transizione.SetActive(true);
        GetComponent<AudioSource>().Play();
        StartCoroutine("animazione");

    }

    IEnumerator animazione()
    {
        // Disabling the button keeps repeated taps from starting the sequence again during the
        // 0.45 s before the scene load.
        GetComponent<Button>().interactable = false;
        GetComponent<Animator>().speed = 2f;

        yield return new WaitForSeconds(0.25f);

        GetComponent<Animator>().speed = 0f;

        yield return new WaitForSeconds(0.2f);

        SceneManager.LoadScene("Commuta");
        GetComponent<Button>().interactable = true;

    }
}

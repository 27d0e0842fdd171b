/*
 * Restarts from the pause menu by reloading the Commuta scene after a short delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RigiocaPausa : MonoBehaviour
{
    public GameObject transizione;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Rigioca()
    {
        transizione.SetActive(true);

        // WaitForSeconds in click uses scaled time, so it would never end if timeScale were 0.
        Time.timeScale = 1f;

        StartCoroutine("click");

    }

    IEnumerator click()
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("Commuta");
    }
}

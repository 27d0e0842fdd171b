/*
 * Sets the share button label on Awake: Italian for lingua 1, otherwise English.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoFacebook : MonoBehaviour {
    void Awake ()
    {
        if (PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Condividi";
        } else {
            GetComponent<Text>().text = "Share";
        }
    }
    void Update ()
    {
		
	}
}

/*
 * Sets the rankings label once on Awake: Italian when the saved lingua is 1, English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoClassifiche : MonoBehaviour {
    // Use this for initialization
    void Awake ()
    {
        if (PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Classifiche";
        } else {
            GetComponent<Text>().text = "Rankings";
        }
    }
    void Update ()
    {
		
	}
}

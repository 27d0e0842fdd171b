/*
 * On Awake, writes the instructions for the balloon-sequence mode: Italian when lingua is 1, else
 * English.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoMemory : MonoBehaviour {
    void Awake ()
    {
        if (PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Tocca la sequenza di palloncini senza mai sbagliare.";
        } else {
            GetComponent<Text>().text = "Tap the sequence of balloons without making mistakes.";
        }
    }
}

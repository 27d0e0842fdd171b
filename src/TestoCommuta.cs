/*
 * On Awake, writes the instructions for the two-balloon mode: Italian when lingua is 1, English
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoCommuta : MonoBehaviour {
	// Use this for initialization
	void Awake ()
    {
		if(PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Gonfia i due palloncini senza farli scoppiare. Puoi gonfiarne uno per volta.";
        } else {
            GetComponent<Text>().text = "Inflates the two balloons without them bursting. You can inflate one by one.";
        }
        
	}
}

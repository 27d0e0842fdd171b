using UnityEngine;
using UnityEngine.UI;

public class TestoGioca : MonoBehaviour {
	// Use this for initialization
	void Awake ()
    {
        // A lingua value of 1 shows Italian. Any other value shows English.
        if (PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Gioca";
        } else {
            GetComponent<Text>().text = "Play";
        }
    }
	// Update is called once per frame
	void Update ()
    {
		
	}
}

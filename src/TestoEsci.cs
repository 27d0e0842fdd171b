using UnityEngine;
using UnityEngine.UI;

public class TestoEsci : MonoBehaviour {
    // Use this for initialization
    void Awake ()
    {
        // A lingua value of 1 shows Italian, otherwise English.
        if(PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Esci";
        } else {
            GetComponent<Text>().text = "Exit";
        }
    }
    // Update is called once per frame
    void Update ()
    {
		
	}
}

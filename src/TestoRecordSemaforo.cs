using UnityEngine;
using UnityEngine.UI;

public class TestoRecordSemaforo : MonoBehaviour {
	// Use this for initialization
	void Start ()
    {
        // The record defaults to 0 when no game has been played yet.
        GetComponent<Text>().text = "Record: " + PlayerPrefs.GetInt("RecordSemaforo");
    }
	// Update is called once per frame
	void Update ()
    {
		
	}
}

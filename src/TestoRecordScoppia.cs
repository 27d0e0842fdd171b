/*
 * Shows the saved record once at start; GetInt gives 0 when none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoRecordScoppia : MonoBehaviour {

	void Start () {
		GetComponent<Text> ().text = "Record: " + PlayerPrefs.GetInt ("RecordScoppialiTutti");
	}
	
	void Update () {
	
	}
}

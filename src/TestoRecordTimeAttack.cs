/*
 * Shows the best time-attack time. A missing record reads as 0 and is replaced by 1000, which
 * shows as NaN and lets any real finish count as a new record.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoRecordTimeAttack : MonoBehaviour {
    // Use this for initialization
    void Start ()
    {
        if(PlayerPrefs.GetFloat("RecordTimeAttack") == 0) {
            PlayerPrefs.SetFloat("RecordTimeAttack", 1000);
        }
        if (PlayerPrefs.GetFloat("RecordTimeAttack") == 1000) {
            GetComponent<Text>().text = "Record: NaN";
        } else {
            GetComponent<Text>().text = "Record: " + PlayerPrefs.GetFloat("RecordTimeAttack");
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

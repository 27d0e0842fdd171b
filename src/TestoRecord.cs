using UnityEngine;

public class TestoRecord : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Shows 0 when no best score has been saved yet.
        GetComponent<UnityEngine.UI.Text>().text = "Record: " + PlayerPrefs.GetInt("Record2Palloncini");

    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;
using UnityEngine.UI;

public class Tempo : MonoBehaviour
{
    public float tempo;
    // Use this for initialization
    void Start ()
    {
		
	}
	// Update is called once per frame
	void Update ()
    {
        // The time is rounded to hundredths, for example 3.456 gives 3.46. It resets on each scene
        // load.
        tempo = Mathf.Round(Time.timeSinceLevelLoad * 100f) / 100f;
        if(PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "Tempo=" + tempo;
        } else {
            GetComponent<Text>().text = "Time=" + tempo;
        }
	}
}

using UnityEngine;
using UnityEngine.UI;

public class Punteggi : MonoBehaviour {

	public float velocita;
	public GameObject Apparizioni;
	public int punti;
	public Text testo;

	// Use this for initialization
	void Start () {

	}
		
	// Update is called once per frame
	void Update () {
		// lingua 1 shows "Punti"; any other value, including unset 0, shows "Points".
		if (PlayerPrefs.GetInt ("lingua") == 1)
			GetComponent<Text> ().text = "Punti=" + punti;
		else
			GetComponent<Text> ().text = "Points=" + punti;
		// Round 1 adds 0.005 to each balloon step, round 4 adds 0.02.
		velocita = Apparizioni.GetComponent<Apparizioni> ().round * 0.005f;
	}
}

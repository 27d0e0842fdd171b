/*
 * Reacts to collisions on this object. Each one vibrates the device, counts a game in PlayerPrefs
 * and reports achievements at 5, 10, 15, 20 and 25 games. A collider tagged Player also ends the
 * run: it reports the score, freezes time, updates the record and opens the pause menu with replay
 * and pause disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Distruttore : MonoBehaviour {

	public  GameObject Punteggi;
	public GameObject menupausa;
	public GameObject interstitial;
	public GameObject Classifica;
	public AudioSource perso;
	public AudioSource SuonoInGame;
	public Button rigioca;
	public Button pausa;
	public Text TestoRecord;
	private int partite;

	void Start () {
		partite = PlayerPrefs.GetInt ("partite");
	}

	void Update () {

	}

	void OnCollisionEnter2D (Collision2D col) {
		Handheld.Vibrate();
		pausa.GetComponent<Pausa>().indietro=false;		
		// The counter rises on every collision, not only on Player hits.
		partite++;
		PlayerPrefs.SetInt("partite", partite);
		if (partite == 5)
			Social.ReportProgress ("YOUR_ACHIEVEMENT_5_GAMES_ID", 100.0f, (bool success) => {});
		else if (partite == 10)
			Social.ReportProgress ("YOUR_ACHIEVEMENT_10_GAMES_ID", 100.0f, (bool success) => {});
		else if (partite == 15)
			Social.ReportProgress ("YOUR_ACHIEVEMENT_15_GAMES_ID", 100.0f, (bool success) => {});
		else if (partite == 20)
			Social.ReportProgress ("YOUR_ACHIEVEMENT_20_GAMES_ID", 100.0f, (bool success) => {});
		else if (partite == 25)
			Social.ReportProgress ("YOUR_ACHIEVEMENT_25_GAMES_ID", 100.0f, (bool success) => {});
		if (col.gameObject.tag == "Player") {
			Social.ReportScore (Punteggi.GetComponent<Punteggi>().punti, "YOUR_LEADERBOARD_ID", (bool success) => {});
			SuonoInGame.Stop ();
			perso.Play ();
			// An interstitial is shown on games 3, 6, 9 and so on.
			if(partite % 3 == 0)
				interstitial.GetComponent<Interstitial>().mostra();
			// With timeScale at 0, balloon movement and taps stop, because both check for
			// timeScale == 1.
			Time.timeScale = 0;			
			Destroy (col.gameObject);
			// The leaderboard opens only on a new record. Its delay uses unscaled time, so it
			// still runs while time is frozen.
			if (Punteggi.GetComponent<Punteggi> ().punti > PlayerPrefs.GetInt ("RecordScoppialiTutti")) {
				Classifica.GetComponent<ClassificaScoppia> ().mostra ();
				PlayerPrefs.SetInt ("RecordScoppialiTutti", Punteggi.GetComponent<Punteggi> ().punti);
				Punteggi.GetComponent<Text> ().text = "Record: " + PlayerPrefs.GetInt ("RecordScoppialiTutti");
				TestoRecord.text = "Record: " + PlayerPrefs.GetInt ("RecordScoppialiTutti");
			}

			rigioca.interactable = false;
			menupausa.SetActive(true);
			menupausa.GetComponent<MenuPausa>().AttivaMenu();
			pausa.interactable = false;
		}
	}
}

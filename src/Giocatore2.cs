/*
 * Mirror of Giocatore1 for the right half of the screen. Each frame it inflates while the first
 * touch lies right of centre and below the top tenth, and deflates otherwise, with the alpha
 * falling as the scale rises. A scale under 0.1 or a collision ends the match: it reports the
 * score and achievements, updates PlayerPrefs, destroys itself, and opens the pause menu if
 * pallone1 still exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Giocatore2 : MonoBehaviour 
{
	public AudioSource Scorreggia;
	public GameObject palloncinosgonfio2;
	public GameObject interstitial, Classifica;
	public GameObject menupausa, pallone1;
	private float tempo;
	/// <summary>
	/// This balloon's own copy of the persisted games count, read once at Start.
	/// </summary>
	private int partite;
	public GameObject record;
	public Text testo;
	public Button rigioca;
	public Button pausa;
	public GameObject SuonoInGame;

	// Use this for initialization
	void Start () 
	{
		partite = PlayerPrefs.GetInt ("partite");
		palloncinosgonfio2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempo -= Time.deltaTime;

		// The sprite fades with size: a scale of 0.8 gives alpha 0.9.
		GetComponent<SpriteRenderer> ().color = new Color(GetComponent<SpriteRenderer> ().color.r,GetComponent<SpriteRenderer> ().color.g,GetComponent<SpriteRenderer> ().color.b,1.3f - transform.localScale.x / 2);

		if (Input.touchCount > 0) 
		{
			if (Input.GetTouch (0).position.y < Screen.height*9/10) 
			{

				// A touch exactly at the midline fails both this test and Giocatore1's, so both
				// balloons deflate; with pallone1 gone, no touch inflates this one.
				if (Input.GetTouch (0).position.x > Screen.width / 2 && pallone1) 
				{
					// tempo throttles scaling to steps 0.005 s of scaled time apart, and a pause
					// (timeScale 0) blocks every step.
					if (Time.timeScale == 1 && tempo <= 0&& SuonoInGame) 
					{
						tempo = 0.005f;
						// Livello 3 on a scale of 0.4 adds 0.012 here, while a deflation step
						// removes 0.006.
						transform.localScale += new Vector3 (transform.localScale.x * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 10000, transform.localScale.y * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 10000, 0);
					}
				} 
				else 
				{
					if (Time.timeScale == 1 && tempo <= 0&& SuonoInGame) 
					{
						tempo = 0.005f;
						transform.localScale -= new Vector3 (transform.localScale.x * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, transform.localScale.y * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, 0);
					}
				}
			}
			else 
			{
				if (Time.timeScale == 1 && tempo <= 0&& SuonoInGame) 
				{
					tempo = 0.005f;
					transform.localScale -= new Vector3 (transform.localScale.x * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, transform.localScale.y * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, 0);
				}
			}
		} 
		else 
		{
			if (Time.timeScale == 1 && tempo <= 0&& SuonoInGame) 
			{
				tempo = 0.005f;
				transform.localScale -= new Vector3 (transform.localScale.x * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, transform.localScale.y * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 20000, 0);
			}
		}


		
		// Shrinking below 0.1 ends the match, the same as a collision.
		if (transform.localScale.x < 0.1f) 
		{
			Social.ReportScore(record.GetComponent<Record>().somma1+record.GetComponent<Record>().somma2,"LEADERBOARD_ID",(bool success) => {
			});

			Handheld.Vibrate ();
			// Disables the Escape pause in Pausa from now on.
			pausa.GetComponent<Pausa> ().indietro = false;
			partite++;
			PlayerPrefs.SetInt ("partite", partite);
			
			if (partite == 10)
				Social.ReportProgress ("ACHIEVEMENT_10_GAMES_ID", 100, (bool success) => {
				});
			else if (partite == 15)
				Social.ReportProgress ("ACHIEVEMENT_15_GAMES_ID", 100, (bool success) => {
				});
			else if (partite == 20)
				Social.ReportProgress ("ACHIEVEMENT_20_GAMES_ID", 100, (bool success) => {
				});
			else if (partite == 25)
				Social.ReportProgress ("ACHIEVEMENT_25_GAMES_ID", 100, (bool success) => {
				});

			// A new best is the sum of both Record counters; beating the saved value opens the
			// leaderboard and updates the record text.
			if (record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2 > PlayerPrefs.GetInt ("Record2Palloncini")) {
				Classifica.GetComponent<ClassificaCommuta> ().mostra ();
				PlayerPrefs.SetInt ("Record2Palloncini", record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2);
				testo.text = "Record: " + PlayerPrefs.GetInt ("Record2Palloncini");

			}

			rigioca.interactable = false;
			// Destruction is deferred to the end of the frame, so the deflated sprite, menu and ad
			// below still happen.
			Destroy (gameObject);
			palloncinosgonfio2.SetActive (true);

			// When pallone1 was lost first, the menu is already open and this is skipped.
			if (pallone1) 
			{
				menupausa.SetActive (true);
				menupausa.GetComponent<MenuPausa>().AttivaMenu();
			}

			pausa.interactable = false;

			Scorreggia.Play ();
			// After six games, 6 % 3 == 0, so an interstitial is requested.
			if (partite%3 == 0)
				interstitial.GetComponent<Interstitial> ().mostra ();
		}

	}

	/// <summary>
	/// Same ending as the shrink path, minus the deflated sprite and the sound.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		Social.ReportScore(record.GetComponent<Record>().somma1+record.GetComponent<Record>().somma2,"LEADERBOARD_ID",(bool success) => {
		});

		Handheld.Vibrate ();
		pausa.GetComponent<Pausa> ().indietro = false;
		partite++;
		PlayerPrefs.SetInt ("partite", partite);
		
		if (partite == 10)
			Social.ReportProgress ("ACHIEVEMENT_10_GAMES_ID", 100, (bool success) => {
			});
		else if (partite == 15)
			Social.ReportProgress ("ACHIEVEMENT_15_GAMES_ID", 100, (bool success) => {
			});
		else if (partite == 20)
			Social.ReportProgress ("ACHIEVEMENT_20_GAMES_ID", 100, (bool success) => {
			});
		else if (partite == 25)
			Social.ReportProgress ("ACHIEVEMENT_25_GAMES_ID", 100, (bool success) => {
			});

		Destroy (gameObject);
		if (record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2 > PlayerPrefs.GetInt ("Record2Palloncini")) {
			Classifica.GetComponent<ClassificaCommuta> ().mostra ();
			PlayerPrefs.SetInt ("Record2Palloncini", record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2);
			testo.text = "Record: " + PlayerPrefs.GetInt ("Record2Palloncini");
		}

		rigioca.interactable = false;

		if (pallone1) 
		{
			menupausa.SetActive (true);
			menupausa.GetComponent<MenuPausa>().AttivaMenu(); } 

		pausa.interactable = false;

		if (partite%3 == 0)
			interstitial.GetComponent<Interstitial> ().mostra ();
	}


}

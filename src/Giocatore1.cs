/*
 * Drives the balloon controlled from the left half of the screen. It inflates while the first
 * touch is there, below the top tenth, and deflates otherwise, in throttled steps scaled by
 * SuonoInGame.Livello, fading the sprite as it grows. Shrinking below 0.1 or any 2D collision ends
 * the match: it reports the score and achievements, saves the games count and best score, destroys
 * itself, and opens the pause menu if the other balloon remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class Giocatore1 : MonoBehaviour 
{
	public GameObject pallone2, interstitial, Classifica;
	private float tempo;
	public AudioSource Scorreggia;
	public GameObject palloncinosgonfio1;
	public GameObject menupausa;
	/// <summary>
	/// Games played, loaded at Start and saved after each increment; Giocatore2 keeps its own copy.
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
		palloncinosgonfio1.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempo -= Time.deltaTime;

		// Alpha is 1.3 minus half the scale: 0.6 gives 1.0 and 1.0 gives 0.8.
		GetComponent<SpriteRenderer> ().color = new Color(GetComponent<SpriteRenderer> ().color.r,GetComponent<SpriteRenderer> ().color.g,GetComponent<SpriteRenderer> ().color.b,1.3f - transform.localScale.x / 2);

		if (Input.touchCount > 0)
		{
			// A touch in the top tenth of the screen counts as no touch, so the balloon deflates.
			if (Input.GetTouch (0).position.y < Screen.height*9/10) 
			{

				// Inflating needs the other balloon alive; once pallone2 is destroyed, a left-half
				// touch deflates instead.
				if (Input.GetTouch (0).position.x < Screen.width / 2 && pallone2) 
				{
					if (Time.timeScale == 1 && tempo <= 0 && SuonoInGame) 
					{
						// One step per 0.005 s of scaled time at most, and the timeScale == 1 test
						// stops all scaling while paused.
						tempo = 0.005f;
						// Growth per step is Livello/100 of the current scale, so with Livello 2 a
						// scale of 0.5 becomes 0.51; deflation uses half that rate, taking 0.5
						// down to 0.495.
						transform.localScale += new Vector3 (transform.localScale.x * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 10000, transform.localScale.y * (100 * SuonoInGame.GetComponent<SuonoInGame>().Livello) / 10000, 0);
					}
				} 
				else 
				{
					if (Time.timeScale == 1 && tempo <= 0 && SuonoInGame) 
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



		if (transform.localScale.x < 0.1f) 
		{
			Social.ReportScore(record.GetComponent<Record>().somma1+record.GetComponent<Record>().somma2,"LEADERBOARD_ID",(bool success) => {
			});
			
			Handheld.Vibrate ();
			// Stops Escape from opening the pause menu for the rest of the match.
			pausa.GetComponent<Pausa> ().indietro = false;


			partite++;
			PlayerPrefs.SetInt ("partite", partite);
			if (partite == 10)
				Social.ReportProgress ("ACHIEVEMENT_10_GAMES_ID", 100, (bool success) => {
				});
			else if (partite == 15)
				Social.ReportProgress ("ACHIEVEMENT_15_GAMES_ID", 100, (bool success) =>{
				});
			else if (partite == 20)
				Social.ReportProgress ("ACHIEVEMENT_20_GAMES_ID", 100, (bool success) =>{
				});
			else if (partite == 25)
				Social.ReportProgress ("ACHIEVEMENT_25_GAMES_ID", 100, (bool success) =>{
				});

			// The score is the sum of both Record counters; only a higher total opens the
			// leaderboard and replaces the saved best.
			if (record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2 > PlayerPrefs.GetInt ("Record2Palloncini")) {
				Classifica.GetComponent<ClassificaCommuta> ().mostra ();
				PlayerPrefs.SetInt ("Record2Palloncini", record.GetComponent<Record> ().somma1+record.GetComponent<Record>().somma2);
				testo.text = "Record: " + PlayerPrefs.GetInt ("Record2Palloncini");
				
			}


			rigioca.interactable = false;

			// Destroy takes effect at the end of the frame, so the lines below still run.
			Destroy (gameObject);
		

			palloncinosgonfio1.SetActive (true);

			// Only the first balloon lost opens the pause menu.
			if (pallone2) 
			{
				menupausa.SetActive (true);
				menupausa.GetComponent<MenuPausa>().AttivaMenu();
			}

			pausa.interactable = false;
			Scorreggia.Play ();

			// An interstitial shows every third game, such as games 3, 6 and 9.
			if (partite%3 == 0)
				interstitial.GetComponent<Interstitial> ().mostra ();

		}

	}

	/// <summary>
	/// Any collision ends the match the same way, but without the size check, the deflated sprite
	/// or the sound.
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

		if (pallone2) 
		{
			menupausa.SetActive (true);
			menupausa.GetComponent<MenuPausa>().AttivaMenu();
		}

		pausa.interactable = false;

		if (partite%3 == 0)
			interstitial.GetComponent<Interstitial> ().mostra ();

	}


}

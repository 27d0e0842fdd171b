/*
 * Drives the time-attack balloon. Each new touch below the top strip of the screen, while the game
 * is running, inflates it by one percent, and the game ends at 100 percent. On finishing it
 * reports the elapsed Tempo as a score in hundredths of a second and updates the game counter and
 * achievements. A lower time is saved as the record, then time freezes and the pause menu opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gonfia : MonoBehaviour {
    public Text testo, record;
    public int percentuale;
    public AudioSource musica, scoppio;
    public GameObject menupausa, interstitial, Classifica, tempo;
    public Button pausa, rigioca;
    int partite;
    // Use this for initialization
    void Start ()
    {
        partite = PlayerPrefs.GetInt("partite");
    }
    // Update is called once per frame
    void Update ()
    {
        // Alpha is 1.3 minus half the x scale, so each tap's 0.005 growth lowers it by 0.0025 and
        // the balloon fades as it grows.
        GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, 1.3f - transform.localScale.x / 2);
        if (Input.touchCount > 0) {
            if(Input.GetTouch(0).phase == TouchPhase.Began) {
                // Uses integer math: on a 1920-pixel screen, 1920*10/11 = 1745, so touches in the
                // top 175 pixels are ignored, as are taps while time is frozen.
                if (Input.GetTouch(0).position.y < Screen.height * 10 / 11 && Time.timeScale == 1) {
                    Vibration.Vibrate(20);
                    transform.localScale += new Vector3(0.005f, 0.005f, 0);
                    percentuale++;
                    if (percentuale == 100) {
                        // Seconds become an integer score: 12.34 s reports 1234.
                        Social.ReportScore((int)(tempo.GetComponent<Tempo>().tempo * 100), "YOUR_TIMEATTACK_LEADERBOARD_ID", (bool success) => {
                        });
                        Handheld.Vibrate();
                        pausa.GetComponent<Pausa>().indietro = false;
                        partite++;
                        PlayerPrefs.SetInt("partite", partite);
                        if (partite == 15) {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_15_GAMES_ID", 100, (bool success) => {
                            });
                        }
                        else if (partite == 20) {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_20_GAMES_ID", 100, (bool success) => {
                            });
                        } else if (partite == 25) {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_25_GAMES_ID", 100, (bool success) => {
                            });
                        }
                        scoppio.Play();
                        Time.timeScale = 0;
                        // A lower time is better. TestoRecordTimeAttack stores 1000 when nothing
                        // is saved, so a first finish beats it.
                        if (tempo.GetComponent<Tempo>().tempo < PlayerPrefs.GetFloat("RecordTimeAttack")) {
                            PlayerPrefs.SetFloat("RecordTimeAttack", tempo.GetComponent<Tempo>().tempo);
                            record.text = "Record: " + tempo.GetComponent<Tempo>().tempo;
                            Classifica.GetComponent<ClassificaTimeAttack>().mostra();
                        }
                        menupausa.SetActive(true);
                        pausa.interactable = false;
                        rigioca.interactable = false;
                        menupausa.GetComponent<MenuPausa>().AttivaMenu();
                        musica.Stop();
                        // Destroy takes effect after this frame's updates, so the lines below
                        // still run.
                        Destroy(gameObject);
                        if (partite % 3 == 0) {
                            interstitial.GetComponent<Interstitial>().mostra();
                        }
                    }
                    testo.text = "%" + percentuale;
                }
            }
        }
    }
}

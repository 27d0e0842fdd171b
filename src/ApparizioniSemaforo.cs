/*
 * Runs the traffic-light balloon mode: a countdown spawns one balloon at a time, checks it against
 * the light, adds points and moves through twenty rounds of rising speed. Each time tempo runs
 * out, Update first moves to the next round if twelve balloons have spawned. It then picks the
 * next of six prefabs, with no repeats inside a block of six. If the balloon paired with the
 * current Semaforo.i is still on screen, haiperso ends the game; otherwise old balloons are
 * destroyed, a new one spawns, the timer resets and points are added.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApparizioniSemaforo : MonoBehaviour {
    /// <summary>
    /// Seconds left before the next spawn. It starts at 0, so the first Update spawns at once, and
    /// it is set to infinity on game over, so it never reaches zero again.
    /// </summary>
    float tempo;
    float livellosu;
    Vector2 posizione;
    public Text round, punteggio, testo;
    /// <summary>
    /// Start sets livello1, and each round change clears the current flag and sets the next, so one
    /// flag at a time is true and it names the current round.
    /// </summary>
    bool livello1, livello2, livello3, livello4, livello5, livello6, livello7, livello8, livello9, livello10, livello11, livello12, livello13, livello14, livello15, livello16, livello17, livello18, livello19, livello20;
    public GameObject[] palloncino, nemici;
    public GameObject semaforo, menupausa, Classifica, interstitial;
    public Button pausa, rigioca;
    /// <summary>
    /// p1..p6 mark which prefab indexes have been used in the current block of six spawns; trovato
    /// ends the retry loop; cambia asks for a new light after this spawn.
    /// </summary>
    bool p1, p2, p3, p4, p5, p6, trovato, cambia;
    /// <summary>
    /// p counts spawns in the current block of six, numero is the picked prefab index,
    /// dodicipalloncini counts spawns in the round, punti is the score and partite the saved count
    /// of finished games.
    /// </summary>
    int p, numero, dodicipalloncini, punti, partite;
    public AudioSource musica, perso;
	// Use this for initialization
	void Start ()
    {
        partite = PlayerPrefs.GetInt("partite");
        dodicipalloncini = 0;
        tempo = 0;
        livellosu = 24;
        livello1 = true;
        cambia = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        tempo -= Time.deltaTime;        
        if (tempo <= 0) {
            // Twelve spawns make a round. Starting from 0, each expiry bumps the counter, so after
            // twelve spawns it is 12. The thirteenth expiry moves to round 2 and resets the
            // counter to 0, and the increment below makes that spawn the first of the new round.
            // Round 20 has no branch here, so the counter goes past 12 and round 20 lasts for the
            // rest of the game.
            if(dodicipalloncini == 12) {
                GetComponent<AudioSource>().Play();
                cambia = true;
                if (livello1){
                    round.text = "Round: 2";
                    livello2 = true;
                    livello1 = false;
                    dodicipalloncini = 0;
                } else if (livello2) {
                    round.text = "Round: 3";
                    livello3 = true;
                    livello2 = false;
                    dodicipalloncini = 0;
                } else if (livello3) {
                    round.text = "Round: 4";
                    livello4 = true;
                    livello3 = false;
                    dodicipalloncini = 0;
                } else if (livello4) {
                    round.text = "Round: 5";
                    livello5 = true;
                    livello4 = false;
                    dodicipalloncini = 0;
                } else if (livello5) {
                    round.text = "Round: 6";
                    livello6 = true;
                    livello5 = false;
                    dodicipalloncini = 0;
                } else if (livello6) {
                    round.text = "Round: 7";
                    livello7 = true;
                    livello6 = false;
                    dodicipalloncini = 0;
                } else if (livello7) {
                    round.text = "Round: 8";
                    livello8 = true;
                    livello7 = false;
                    dodicipalloncini = 0;
                } else if (livello8) {
                    round.text = "Round: 9";
                    livello9 = true;
                    livello8 = false;
                    dodicipalloncini = 0;
                } else if (livello9) {
                    round.text = "Round: 10";
                    livello10 = true;
                    livello9 = false;
                    dodicipalloncini = 0;
                } else if (livello10) {
                    round.text = "Round: 11";
                    livello11 = true;
                    livello10 = false;
                    dodicipalloncini = 0;
                } else if (livello11) {
                    round.text = "Round: 12";
                    livello12 = true;
                    livello11 = false;
                    dodicipalloncini = 0;
                } else if (livello12) {
                    round.text = "Round: 13";
                    livello13 = true;
                    livello12 = false;
                    dodicipalloncini = 0;
                } else if (livello13) {
                    round.text = "Round: 14";
                    livello14 = true;
                    livello13 = false;
                    dodicipalloncini = 0;
                } else if (livello14) {
                    round.text = "Round: 15";
                    livello15 = true;
                    livello14 = false;
                    dodicipalloncini = 0;
                } else if (livello15) {
                    round.text = "Round: 16";
                    livello16 = true;
                    livello15 = false;
                    dodicipalloncini = 0;
                } else if (livello16) {
                    round.text = "Round: 17";
                    livello17 = true;
                    livello16 = false;
                    dodicipalloncini = 0;
                } else if (livello17) {
                    round.text = "Round: 18";
                    livello18 = true;
                    livello17 = false;
                    dodicipalloncini = 0;
                } else if (livello18) {
                    round.text = "Round: 19";
                    livello19 = true;
                    livello18 = false;
                    dodicipalloncini = 0;
                } else if (livello19) {
                    round.text = "Round: 20";
                    livello20 = true;
                    livello19 = false;
                    dodicipalloncini = 0;
                }
            }
            dodicipalloncini++;
            // After six spawns the flags reset, so each block of six spawns uses every index 0–5
            // once, in random order.
            if (p == 6) {
                p = 0;
                p1 = p2 = p3 = p4 = p5 = p6 = false;
                trovato = false;
            }
            p++;
            // Draws again until an unused index turns up. With five used, each draw has a 1 in 6
            // chance, so it may retry several times, but it ends because one flag is always free.
            do {
                trovato = false;
                 numero = Random.Range(0, 6);
                if (numero == 0 && p1 == false) {
                    p1 = true;
                    trovato = true;
                } else if(numero == 1 && p2 == false) {
                    p2 = true;
                    trovato = true;
                } else if(numero == 2 && p3 == false) {
                    p3 = true;
                    trovato = true;
                } else if (numero == 3 && p4 == false) {
                    p4 = true;
                    trovato = true;
                } else if(numero == 4 && p5 == false) {
                    p5 = true;
                    trovato = true;
                } else if(numero == 5 && p6 == false) {
                    p6 = true;
                    trovato = true;
                }
            }while(trovato == false);
            
            // Light 0 pairs with Palloncino1, light 1 with Palloncino4 and light 2 with
            // Palloncino5. A paired balloon still on screen when time runs out is a miss. The
            // light checked is the one from before any round change below.
            if(semaforo.GetComponent<Semaforo>().i == 0 && GameObject.Find("Palloncino1Semaforo(Clone)") || semaforo.GetComponent<Semaforo>().i == 1 && GameObject.Find("Palloncino4Semaforo(Clone)") || semaforo.GetComponent<Semaforo>().i == 2 && GameObject.Find("Palloncino5Semaforo(Clone)")) {
                haiperso();
            } else {
                Vibration.Vibrate(20);
                // Clears every object tagged Player, so the unpopped balloons of other colours
                // vanish before the new one appears.
                distruggi();
                // Spawn point in world units: x from −2.25 to 2.25, y from −2.75 to 0.56.
                posizione = new Vector2(Random.Range(-2.25f, 2.25f), Random.Range(-2.75f, 0.56f));
                Instantiate(palloncino[numero], posizione, transform.rotation);
                // Each round cuts the interval by about 10% and gives points equal to the round
                // number per spawn. Round 1 is 2 s and 1 point, round 2 is 1.8 s and 2 points,
                // round 3 is 1.62 s and 3 points, so all of rounds 1 and 2 give 12 + 24 = 36.
                if(livello1) {
                    tempo = 2;
                    punti++;
                } else if(livello2) {
                    tempo = 1.8f;
                    punti += 2;
                } else if (livello3) {
                    tempo = 1.62f;
                    punti += 3;
                } else if (livello4) {
                    tempo = 1.46f;
                    punti += 4;
                } else if (livello5) {
                    tempo = 1.31f;
                    punti += 5;
                } else if (livello6) {
                    tempo = 1.18f;
                    punti += 6;
                } else if (livello7) {
                    tempo = 1.06f;
                    punti += 7;
                } else if (livello8) {
                    tempo = 0.96f;
                    punti += 8;
                } else if (livello9) {
                    tempo = 0.86f;
                    punti += 9;
                } else if (livello10) {
                    tempo = 0.77f;
                    punti += 10;
                } else if (livello11) {
                    tempo = 0.7f;
                    punti += 11;
                } else if (livello12) {
                    tempo = 0.63f;
                    punti += 12;
                } else if (livello13) {
                    tempo = 0.56f;
                    punti += 13;
                } else if (livello14) {
                    tempo = 0.51f;
                    punti += 14;
                } else if (livello15) {
                    tempo = 0.46f;
                    punti += 15;
                } else if (livello16) {
                    tempo = 0.41f;
                    punti += 16;
                } else if (livello17) {
                    tempo = 0.37f;
                    punti += 17;
                } else if (livello18) {
                    tempo = 0.33f;
                    punti += 18;
                } else if (livello19) {
                    tempo = 0.30f;
                    punti += 19;
                } else if (livello20) {
                    tempo = 0.27f;
                    punti += 20;
                }
                if (PlayerPrefs.GetInt("lingua") == 1) {
                    punteggio.text = "Punti=" + punti;
                } else {
                    punteggio.text = "Points=" + punti;
                }
            }
            // The light changes only after the check and spawn, so the check above used the light
            // from before.
            if(cambia) {
                cambia = false;
                semaforo.GetComponent<Semaforo>().Cambia();
            }
        }
    }
    void distruggi() {
        nemici = GameObject.FindGameObjectsWithTag("Player");
        for (int i = 0; i < nemici.Length; i++) {
            Destroy(nemici[i]);
        }
    }
    /// <summary>
    /// Ends the game. It is called from Update when a paired balloon was missed, and from
    /// PallonciniSemaforo on a wrong tap. It saves the record and game count, then freezes time and
    /// hands control to the pause menu.
    /// </summary>
    public void haiperso() {
        Social.ReportScore(punti, "YOUR_SEMAFORO_LEADERBOARD_ID", (bool success) => {
        });
        Handheld.Vibrate();
        pausa.GetComponent<Pausa>().indietro = false;
        perso.Play();
        menupausa.SetActive(true);
        // A new best is saved, and the leaderboard opens after ClassificaSemaforo's short delay.
        if(punti > PlayerPrefs.GetInt("RecordSemaforo")) {
            PlayerPrefs.SetInt("RecordSemaforo", punti);
            Classifica.GetComponent<ClassificaSemaforo>().mostra();
        }
        partite++;
        PlayerPrefs.SetInt("partite", partite);
        // The achievements fire only on the exact counts 20 and 25 reached here.
        if (partite == 20) {
            Social.ReportProgress("YOUR_ACHIEVEMENT_20_GAMES_ID", 100, (bool success) => {
            });
        } else if(partite == 25) {
            Social.ReportProgress("YOUR_ACHIEVEMENT_25_GAMES_ID", 100, (bool success) => {
            });
        }
        testo.text = "Record: " + PlayerPrefs.GetInt("RecordSemaforo");
        // Infinity keeps tempo above zero, so Update never spawns again.
        tempo = Mathf.Infinity;
        musica.Stop();
        distruggi();
        // With time frozen, PallonciniSemaforo ignores taps because it requires timeScale 1.
        Time.timeScale = 0;
        menupausa.GetComponent<MenuPausa>().AttivaMenu();
        rigioca.interactable = false;
        pausa.interactable = false;
        // Every third finished game (3, 6, 9…) calls mostra on the interstitial object.
        if (partite % 3 == 0) {
            interstitial.GetComponent<Interstitial>().mostra();
        }
    }
}

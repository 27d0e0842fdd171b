/*
 * Totals both balloons' points once per second while both exist and shows the sum in Italian or
 * English based on the stored lingua preference.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Record : MonoBehaviour
{

    public int somma1;
    public int somma2;
    private int moltiplicatore1;
    private int moltiplicatore2;
    public GameObject pallone1;
    public GameObject pallone2;
    public GameObject punteggio1;
    public GameObject punteggio2; 
    public GameObject musica; 

    void Start()
    {
        somma1 = 0;
        somma2 = 0;
        StartCoroutine("Numero");

    }

    void FixedUpdate()
    {

    }

    IEnumerator Numero()
    {
        if (pallone1 && pallone2)
        {

            moltiplicatore1 = punteggio1.GetComponent<Punteggio1>().moltiplicatore;
            // Adds truncated scale times ten, times the balloon's current streak multiplier, times
            // the round: scale 0.5, multiplier 2 and round 3 add 30.
            somma1 += ((int)(pallone1.transform.localScale.x * 10f)*moltiplicatore1)*musica.GetComponent<SuonoInGame>().Livello;

            moltiplicatore2 = punteggio2.GetComponent<Punteggio2>().moltiplicatore;
            somma2 += ((int)(pallone2.transform.localScale.x * 10f)*moltiplicatore2) * musica.GetComponent<SuonoInGame>().Livello;

            // A stored value of 1 selects the Italian label; any other value, including an unset
            // key, gives English.
            if(PlayerPrefs.GetInt("lingua") == 1)
            {
                GetComponent<UnityEngine.UI.Text>().text = "Punti=" + (somma1+somma2).ToString();
            }
            else
            {
                GetComponent<UnityEngine.UI.Text>().text = "Points=" + (somma1+somma2).ToString();
            }
            yield return new WaitForSeconds(1f);
            yield return StartCoroutine("Numero");
        }
    }

}

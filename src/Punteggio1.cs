/*
 * Shows the points the first balloon earns each second and keeps a streak multiplier that Record
 * reads. Start runs a fading loop and the once-a-second Numero loop, which stops when either
 * balloon is gone. FixedUpdate shows the multiplier times the round from SuonoInGame, and removes
 * this object once the first balloon is gone.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Punteggio1 : MonoBehaviour
{

    public GameObject pallone2;
    public GameObject pallone1;
    public int moltiplicatore = 1;
    public Text Moltiplicatore1;
    IEnumerator Opacita;
    public GameObject musica;
    int ultimo;
    public AudioSource MoltiplicatoreSu1;
    public AudioSource MoltiplicatoreGiu1;
    public Animation Moltiplicatore;


    void Start()
    {
        moltiplicatore = 1;
        Opacita = opacita();
        StartCoroutine(Opacita);
        StartCoroutine("Numero");

    }

    void FixedUpdate()
    {

        if (!pallone1)
        {

            Destroy(this.gameObject);

        }
        else if (pallone2)
        {

            Moltiplicatore1.text = "x" + moltiplicatore * musica.GetComponent<SuonoInGame>().Livello;

        }

    }

    IEnumerator Numero()
    {
        StopCoroutine(Opacita);
        // Alpha restarts at 2 and drops 0.1 every 0.02 s, so the text looks solid for about 0.2 s
        // and is gone by about 0.4 s.
        GetComponent<Text>().color = new Color(1f, 1f, 1f, 2f);
        StartCoroutine(Opacita);


        if (pallone1 && pallone2)
        {
            GetComponent<AudioSource>().Play();
            GetComponent<Text>().fontSize = (int)(pallone1.transform.localScale.x * 150f + 100);
            GetComponent<Animation>().Play();
            // The value is the x scale times ten, truncated: a scale of 0.75 gives +7 with a font
            // size of 212.
            GetComponent<Text>().text = "+" + ((int)(pallone1.transform.localScale.x * 10f)).ToString();

            // The multiplier grows only while the value repeats from the previous tick; any change
            // resets it to 1.
            if (ultimo != (int)(pallone1.transform.localScale.x * 10f))
            {
                if (moltiplicatore != 1)
                {
                    MoltiplicatoreGiu1.Play();
                }

                ultimo = (int)(pallone1.transform.localScale.x * 10f);
                moltiplicatore = 1;
                MoltiplicatoreSu1.pitch = 1f;

            }


            else
            {

                // Each step raises the pitch by multiplier/1000, for example by 0.003 at x3.
                MoltiplicatoreSu1.pitch += moltiplicatore / 1000f;
                MoltiplicatoreSu1.Play();
                moltiplicatore += 1;
                Moltiplicatore.Play();

            }


            yield return new WaitForSeconds(1f);
            GetComponent<Animation>().Stop();
            yield return StartCoroutine("Numero");

        }
    }


    IEnumerator opacita()
    {

        while (true)
        {

            Text testo = GetComponent<Text>();

            testo.color = testo.color - new Color(0, 0, 0, 0.1f);

            yield return new WaitForSeconds(0.02f);

        }

    }

}

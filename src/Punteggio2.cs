/*
 * Does for the second balloon what Punteggio1 does for the first: a once-a-second Numero loop
 * shows the balloon's current value and grows or resets its streak multiplier, which Record reads,
 * while opacita fades the text between ticks. FixedUpdate shows the multiplier times the
 * SuonoInGame round, so x3 in round 2 shows x6, and removes this object when the second balloon is
 * gone.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Punteggio2 : MonoBehaviour {

    public int moltiplicatore = 1;
    public GameObject pallone1;
    public GameObject pallone2;
    AudioSource monetine;
    public Text Moltiplicatore2;
    IEnumerator Opacita;
    public GameObject musica;
    int ultimo;
    public AudioSource MoltiplicatoreSu2;
    public AudioSource MoltiplicatoreGiu2;
    public Animation Moltiplicatore;

    // Use this for initialization
    void Start () {
        moltiplicatore = 1;
        Opacita = opacita();
        StartCoroutine(Opacita);
        StartCoroutine("Numero");

    }

    void FixedUpdate()
    {

        if (!pallone2)
        {

            Destroy(this.gameObject);

        }else if (pallone1)
        {

            Moltiplicatore2.text = "x" + moltiplicatore * musica.GetComponent<SuonoInGame>().Livello;

        }

    }

    IEnumerator Numero()
    {
        StopCoroutine(Opacita);
        // Alpha 2 fades by 0.1 every 0.02 s, so the text stays visually full for about 0.2 s.
        GetComponent<Text>().color = new Color(1f, 1f, 1f, 2f);
        StartCoroutine(Opacita);
        monetine = GetComponent<AudioSource>();


        if (pallone2 && pallone1)
        {
            monetine.Play();
            GetComponent<Text>().fontSize = (int)(pallone2.transform.localScale.x * 150f + 100);
            GetComponent<Animation>().Play();
            GetComponent<Text>().text = "+" + ((int)(pallone2.transform.localScale.x * 10f)).ToString();

            // A repeated value keeps the streak; a new value resets it, with a falling sound if it
            // had grown.
            if (ultimo != (int)(pallone2.transform.localScale.x * 10f))
            {
                if (moltiplicatore != 1)
                {
                    MoltiplicatoreGiu2.Play();
                }

                ultimo = (int)(pallone2.transform.localScale.x * 10f);
                moltiplicatore = 1;
                MoltiplicatoreSu2.pitch = 1f;

            }


            else
            {

                MoltiplicatoreSu2.pitch += moltiplicatore / 1000f;   
                MoltiplicatoreSu2.Play();
                moltiplicatore += 1;
                Moltiplicatore.Play();

            }


            // Each tick starts the next as a nested coroutine, so the loop ends as soon as either
            // balloon is missing.
            yield return new WaitForSeconds(1f);
            GetComponent<Animation>().Stop();
            yield return StartCoroutine("Numero");

        }
    }


    IEnumerator opacita()
    {

        while (true)
        {

            Text testo= GetComponent<Text>();

            testo.color = testo.color - new Color(0, 0, 0, 0.1f);

            yield return new WaitForSeconds(0.02f);

        }

    }

}

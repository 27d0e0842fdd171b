/*
 * Advances the round each time the music clip finishes at its current pitch, raising the pitch by
 * 0.05 and updating the round label; the score scripts multiply by Livello.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SuonoInGame : MonoBehaviour
{

    public int Livello;
    public GameObject pallone1;
    public GameObject pallone2;
    public Text livello;


    void Start()
    {
        Livello = 1;
        StartCoroutine("IncrementaTonalita");

    }
    
    void FixedUpdate()
    {
        if (!pallone1 || !pallone2)
        { 
            Destroy(this.gameObject);
        }
    }

    IEnumerator IncrementaTonalita()
    {
        // A 60 s clip takes 60 s at pitch 1, then about 57 s at pitch 1.05.
        float tempo = GetComponent<AudioSource>().clip.length / Mathf.Abs(GetComponent<AudioSource>().pitch);

        yield return new WaitForSeconds(tempo);
        Livello++;
        GetComponent<AudioSource>().pitch += 0.05f;
        livello.text = "Round: "+ Livello;
        yield return Livello;
        yield return IncrementaTonalita();
    }

}

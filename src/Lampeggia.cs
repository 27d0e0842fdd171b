/*
 * Blinks a UI text by flipping its alpha between 0 and 1 every 0.2 s, giving a full on-off cycle
 * of 0.4 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lampeggia : MonoBehaviour 
{
    Text testo;
    float tempo;
    bool colorato;
    bool trasparente;
    Color c;
	// Use this for initialization
	void Start () 
    {
        testo=GetComponent<Text>();
        trasparente=false;
        // The colour is copied once here, so later RGB changes to the text are overwritten at the
        // next flip.
        c=testo.color;
        tempo=0.2f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        tempo-=Time.deltaTime;
        if(tempo<=0)
        {
            // The flag starts false, so the first flip, at 0.2 s, makes the text opaque.
            if(colorato==true)
            {
                tempo=0.2f;
                c.a=0;
                testo.color=c;
                trasparente=true;
                colorato=false;
            }
            else
            {
                tempo=0.2f;
                c.a=1;
                testo.color=c;
                colorato=true;
                trasparente=false;
            }
        }
	}
}

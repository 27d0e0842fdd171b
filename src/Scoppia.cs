/*
 * Runs the mode button that needs no unlock. It wobbles from start-up, and a press locks photo
 * buttons 2 to 5, hides the other mode objects and sets the public centring flag. Update then
 * slides the balloon to mid-screen until the cancel handler clears the flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class Scoppia : MonoBehaviour 
{
   public GameObject palloncino;
   public GameObject commuta;
   public GameObject timeattack;
   public GameObject semaforo;
   public GameObject memory;
   public Button polaroid2;
   public Button polaroid3;
   public Button polaroid4;
   public Button polaroid5;
   private Vector3 centro;
   private Quaternion posizione;
   public bool alcentro;
   private int animazione;
	// Use this for initialization
	void Start () 
	{
      // The coroutine's first check runs inside StartCoroutine, before the rotation is stored on
      // the next line. At that moment posizione is still the default quaternion, whose z is 0.
      StartCoroutine("ruotaDestra"); 
      posizione=transform.rotation;
      centro=new Vector3(palloncino.transform.position.x,Screen.height/2,0f);
      alcentro=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	   if(alcentro==true)
      {
         palloncino.transform.position=Vector3.Lerp(palloncino.transform.position,centro,0.05f);
      }
	}
   public void scoppia()
   {
      polaroid2.interactable=false;
      polaroid3.interactable=false;
      polaroid4.interactable=false;
      polaroid5.interactable=false;
      GetComponent<Animation>().Play();
      timeattack.SetActive(false);
      commuta.SetActive(false);
      semaforo.SetActive(false);
      memory.SetActive(false);
      GetComponent<Button>().interactable=false;
      GetComponent<AudioSource>().Play();
      alcentro=true;
      GetComponent<Animation>().Play();
      
   }
   
   IEnumerator ruotaDestra()
   {
      if(transform.rotation.z>= posizione.z + 0.02f)
      {
         // In this file the right-side limit counts the swings, and the 2 s pause after three
         // swings comes at the left limit.
         animazione++;
         StartCoroutine("ruotaSinistra");
         yield break;
      }
      transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra");
   }

   IEnumerator ruotaSinistra()
   {
      if(transform.rotation.z<= posizione.z - 0.02f)
      {
         if(animazione==3)
         {
            yield return new WaitForSeconds(2f);
            animazione=0;
         }
         StartCoroutine("ruotaDestra");
         yield break;
      }
      transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra");
   }
}

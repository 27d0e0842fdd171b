/*
 * Runs one mode's button on the mode menu, unlocked once the stored "partite" count reaches 20 (a
 * missing key reads as 0). When unlocked, it wobbles from start-up. A press locks the four other
 * photo buttons, hides the other modes and sets the public centring flag so Update slides the
 * balloon to mid-screen. When locked, a press shows the lock notice for 1.5 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MemoryModalita : MonoBehaviour 
{
   public GameObject palloncino;
   public GameObject scoppia;
   public GameObject commuta;
   public GameObject timeattack;
   public GameObject semaforo;
   public GameObject bloccato;
   public GameObject catenaccio;
   private Vector3 centro;
   private Vector3 posizione;
   public Button polaroid1;
   public Button polaroid2;
   public Button polaroid3;
   public Button polaroid4;
   public bool alcentro;
   private int animazione;
	// Use this for initialization
	void Start () 
	{
      if(PlayerPrefs.GetInt("partite")>=20)
      {
         // The wobble starts with a right swing, and its first check runs before posizione is set
         // below, so it reads a zero z.
         StartCoroutine("ruotaDestra");
         catenaccio.SetActive(false);
      }

      posizione=transform.position;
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
   public void memoryomodalità()
   {
      if(PlayerPrefs.GetInt("partite")>=20)
      {
         polaroid1.interactable=false;
         polaroid2.interactable=false;
         polaroid3.interactable=false;
         polaroid4.interactable=false;
         GetComponent<Animation>().Play();
         commuta.SetActive(false);
         scoppia.SetActive(false);
         timeattack.SetActive(false);
         semaforo.SetActive(false);
         GetComponent<Button>().interactable=false;
         GetComponent<AudioSource>().Play();
         alcentro=true;
         GetComponent<Animation>().Play();
      }
      else
      {
         StartCoroutine("Bloccato");
      }
   }
   IEnumerator ruotaDestra()
   {
      // The swing limit compares the rotation's quaternion z with the stored position's z plus
      // 0.02, so the stored z decides where the swing turns.
      if(transform.rotation.z>= posizione.z + 0.02f)
      {
         // After three left swings the button is moved back to its start-up position and paused
         // for 2 s before the count restarts. Only the position is restored, not the rotation.
         if(animazione==3)
         {
            transform.position=posizione;
            yield return new WaitForSeconds(2f);
            animazione=0;
         }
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
         // Counts completed left swings; the pause check in ruotaDestra reads this count.
         animazione++;
         StartCoroutine("ruotaDestra");
         yield break;
      }
      transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra");
   }
   /// <summary>
   /// Shows the lock notice for 1.5 s with the photo buttons and this button disabled.
   /// </summary>
   IEnumerator Bloccato()
   {
      polaroid1.interactable=false;
      polaroid2.interactable=false;
      polaroid3.interactable=false;
      polaroid4.interactable=false;
      GetComponent<Button>().interactable=false;
      bloccato.SetActive(true);
      yield return new WaitForSeconds(1.5f);
      bloccato.SetActive(false);
      polaroid1.interactable=true;
      polaroid2.interactable=true;
      polaroid3.interactable=true;
      polaroid4.interactable=true;
      GetComponent<Button>().interactable=true;
   } 
}

/*
 * Cancels a chosen game mode. It re-enables the photo buttons and clears the centring flag on all
 * five mode components, so they stop pulling the balloon to mid-screen. It then lifts the balloon
 * toward the top for a moment before restoring the mode buttons and parking the balloon below the
 * screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Annulla : MonoBehaviour 
{
   public GameObject Scoppia;
   public GameObject Commuta;
   public GameObject TimeAttack;
   public GameObject Semaforo;
   public GameObject Memory;
   private bool attivaspostamento;
   private Vector3 fuori;
   private Vector3 sotto;
   public GameObject commuta;
   public GameObject scoppia;
   public GameObject timeattack;
   public GameObject semaforo;
   public GameObject memory;
   public GameObject palloncino;
   public Button polaroid1;
   public Button polaroid2;
   public Button polaroid3;
   public Button polaroid4;
   public Button polaroid5;
	// Use this for initialization
	void Start () 
	{
      attivaspostamento=false;
      // The target sits at twice the screen height and keeps the balloon's x from start-up, so
      // later x changes are not followed.
      fuori=new Vector3(palloncino.transform.position.x,Screen.height*2,0f);
            
	}
		
	// Update is called once per frame
	void Update () 
	{
      if(attivaspostamento)
      {
         // Each frame closes 5% of the remaining gap, so the pace depends on frame rate. At 60 fps
         // the 0.2 s flight is about 12 frames, which leaves 0.95^12 ≈ 54% of the distance still
         // to go.
         palloncino.transform.position=Vector3.Lerp(palloncino.transform.position,fuori,0.05f);
      }
	}
   public void annulla()
   {
      polaroid1.interactable=true;
      polaroid2.interactable=true;
      polaroid3.interactable=true;
      polaroid4.interactable=true;
      polaroid5.interactable=true;
      GetComponent<Animation>().Play();
      GetComponent<AudioSource>().Play();
      Scoppia.GetComponent<Scoppia>().alcentro=false;
      Commuta.GetComponent<Commuta>().alcentro=false;
      TimeAttack.GetComponent<TimeAttack>().alcentro=false;
      Semaforo.GetComponent<SemaforoModalità>().alcentro=false;
      Memory.GetComponent<MemoryModalita>().alcentro=false;
      // Each call starts a separate run, so two quick calls overlap.
      StartCoroutine("resetta");
   }

   IEnumerator resetta()
   {
      yield return new WaitForSeconds(0.2f);
      attivaspostamento=true;
      yield return new WaitForSeconds(0.2f);
      attivaspostamento=false;
      Scoppia.GetComponent<Button>().interactable=true;
      Commuta.GetComponent<Button>().interactable=true;
      TimeAttack.GetComponent<Button>().interactable=true;
      Semaforo.GetComponent<Button>().interactable=true;
      Memory.GetComponent<Button>().interactable=true;
      scoppia.SetActive(true);
      commuta.SetActive(true);
      timeattack.SetActive(true);
      semaforo.SetActive(true);
      memory.SetActive(true);
      palloncino.transform.position=new Vector3(palloncino.transform.position.x,-Screen.height,0f);

   }
}

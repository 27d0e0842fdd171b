/*
 * Makes five menu buttons wobble in turn. They start 1.2 s apart, and each rocks about its z axis
 * in 1.5-degree steps every 0.02 s. After three full swings a button snaps back to its start-up
 * rotation and rests for 5 s before rocking again. Each button has its own pair of coroutines
 * handing control back and forth, plus its own swing counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TremolioBottoniMenu : MonoBehaviour
{
   /// <summary>
   /// Must hold at least five buttons, because Start indexes elements 0 to 4 directly.
   /// </summary>
   public Button[] bottone;
   /// <summary>
   /// Only the z of these start-up positions is read, as the centre of each button's swing limits.
   /// </summary>
   private Vector3 posizione0;
   private Vector3 posizione1;
   private Vector3 posizione2;
   private Vector3 posizione3;
   private Vector3 posizione4;
   /// <summary>
   /// Start-up rotations, restored at each rest.
   /// </summary>
   private Quaternion rotazione0;
   private Quaternion rotazione1;
   private Quaternion rotazione2;
   private Quaternion rotazione3;
   private Quaternion rotazione4;
   /// <summary>
   /// Completed left swings per button, running from 0 to 3.
   /// </summary>
   private int animazione0;
   private int animazione1;
   private int animazione2;
   private int animazione3;
   private int animazione4;

	// Use this for initialization
	void Start () 
	{
      posizione0=bottone[0].transform.position;
      posizione1=bottone[1].transform.position;
      posizione2=bottone[2].transform.position;
      posizione3=bottone[3].transform.position;
      posizione4=bottone[4].transform.position;
      rotazione0=bottone[0].transform.rotation;
      rotazione1=bottone[1].transform.rotation;
      rotazione2=bottone[2].transform.rotation;
      rotazione3=bottone[3].transform.rotation;
      rotazione4=bottone[4].transform.rotation;
      // Positions and rotations are stored before any coroutine starts, because the limit checks
      // read them from the very first step.
      StartCoroutine("tremolio");
	}
	
	// Update is called once per frame
	void Update ()
	{
      
	}

   /// <summary>
   /// Starts the buttons at 0, 1.2, 2.4, 3.6 and 4.8 s so they do not rock in step.
   /// </summary>
   IEnumerator tremolio()
   {
      StartCoroutine("ruotaDestra1");
      yield return new WaitForSeconds(1.2f);
      StartCoroutine("ruotaDestra2");
      yield return new WaitForSeconds(1.2f);
      StartCoroutine("ruotaDestra3");
      yield return new WaitForSeconds(1.2f);
      StartCoroutine("ruotaDestra4");
      yield return new WaitForSeconds(1.2f);
      StartCoroutine("ruotaDestra5");
      yield return new WaitForSeconds(1.2f);
   }

   IEnumerator ruotaDestra1()
   {

      // Compares the rotation's quaternion z with the stored position z plus 0.01. If that z is 0,
      // a single 1.5-degree step already passes the limit, since sin(0.75°) ≈ 0.013.
      if(bottone[0].transform.rotation.z>= posizione0.z+0.01f)
      {
         if(animazione0==3)
         {
            // Snapping back to the start-up rotation before the 5 s rest means each burst starts
            // from the same angle.
            bottone[0].transform.rotation=rotazione0;
            yield return new WaitForSeconds(5f);
            animazione0=0;
         }
         // Each hand-over starts the next coroutine and ends this one, so the wobble keeps going
         // for as long as the object is active.
         StartCoroutine("ruotaSinistra1");
         yield break;
      }
      // Below the limit: turn one step, wait 0.02 s, then re-check in a fresh coroutine.
      bottone[0].transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra1");
      
   }

   IEnumerator ruotaSinistra1()
   {
      if(bottone[0].transform.rotation.z<= posizione0.z - 0.01f)
      {
         // Counts one completed swing; three of them trigger the rest in ruotaDestra1.
         animazione0++;
         StartCoroutine("ruotaDestra1");
         yield break;
      }
      // With a stored z of 0, the lower limit of -0.01 is reached one step past level, two steps
      // back from the right limit.
      bottone[0].transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra1");
   }

   /// <summary>
   /// Same loop as ruotaDestra1, for the second button, with its own counter and stored rotation.
   /// </summary>
   IEnumerator ruotaDestra2()
   {

      if(bottone[1].transform.rotation.z>= posizione1.z + 0.01f)
      {
         if(animazione1==3)
         {
            bottone[1].transform.rotation=rotazione1;
            yield return new WaitForSeconds(5f);
            animazione1=0;
         }
         StartCoroutine("ruotaSinistra2");
         yield break;
      }
      bottone[1].transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra2");
      
   }

   IEnumerator ruotaSinistra2()
   {
      if(bottone[1].transform.rotation.z<= posizione1.z - 0.01f)
      {
         animazione1++;
         StartCoroutine("ruotaDestra2");
         yield break;
      }
      bottone[1].transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra2");
   }

   
   /// <summary>
   /// Same loop, for the third button.
   /// </summary>
   IEnumerator ruotaDestra3()
   {

      if(bottone[2].transform.rotation.z>= posizione2.z + 0.01f)
      {
         if(animazione2==3)
         {
            bottone[2].transform.rotation=rotazione2;
            yield return new WaitForSeconds(5f);
            animazione2=0;
         }
         StartCoroutine("ruotaSinistra3");
         yield break;
      }
      bottone[2].transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra3");
      
   }

   IEnumerator ruotaSinistra3()
   {
      if(bottone[2].transform.rotation.z<= posizione2.z - 0.01f)
      {
         animazione2++;
         StartCoroutine("ruotaDestra3");
         yield break;
      }
      bottone[2].transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra3");
   }

   /// <summary>
   /// Same loop, for the fourth button.
   /// </summary>
   IEnumerator ruotaDestra4()
   {

      if(bottone[3].transform.rotation.z>= posizione3.z + 0.01f)
      {
         if(animazione3==3)
         {
            bottone[3].transform.rotation=rotazione3;
            yield return new WaitForSeconds(5f);
            animazione3=0;
         }
         StartCoroutine("ruotaSinistra4");
         yield break;
      }
      bottone[3].transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra4");
      
   }

   IEnumerator ruotaSinistra4()
   {
      if(bottone[3].transform.rotation.z<= posizione3.z - 0.01f)
      {
         animazione3++;
         StartCoroutine("ruotaDestra4");
         yield break;
      }
      bottone[3].transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra4");
   }

   /// <summary>
   /// Same loop, for the fifth button.
   /// </summary>
   IEnumerator ruotaDestra5()
   {

      if(bottone[4].transform.rotation.z>= posizione4.z + 0.01f)
      {
         if(animazione4==3)
         {
            bottone[4].transform.rotation=rotazione4;
            yield return new WaitForSeconds(5f);
            animazione4=0;
         }
         StartCoroutine("ruotaSinistra5");
         yield break;
      }
      bottone[4].transform.Rotate(new Vector3(0f,0f,1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaDestra5");
      
   }

   IEnumerator ruotaSinistra5()
   {
      if(bottone[4].transform.rotation.z<= posizione4.z - 0.01f)
      {
         animazione4++;
         StartCoroutine("ruotaDestra5");
         yield break;
      }
      bottone[4].transform.Rotate(new Vector3(0f,0f,-1.5f));
      yield return new WaitForSeconds(0.02f);
      StartCoroutine("ruotaSinistra5");
   }
}

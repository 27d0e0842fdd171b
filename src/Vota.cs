using UnityEngine;
using System.Collections;

public class Vota : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   public void click()
   {
      GetComponent<AudioSource>().Play();
      GetComponent<Animation>().Play();
      StartCoroutine("vota");
   }

   /// <summary>
   /// Waits 0.2 seconds so the click sound and animation get going before the store page takes
   /// over.
   /// </summary>
   IEnumerator vota()
   {
      yield return new WaitForSeconds(0.2f);
      Application.OpenURL("market://details?id=com.TelsaZo.PartyBalloon");
   }
}

/*
 * Spins an image 2 degrees per frame. After 2 s it also fades the image by 0.1 alpha per tick (at
 * most once per 0.01 s, so usually every frame) and destroys the object once alpha reaches 0,
 * which takes about ten ticks from an alpha of 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ruota : MonoBehaviour 
{
   private float tempo;
   private float attesa;
   private bool vai;
	// Use this for initialization
	void Start () 
	{
      attesa=2f;
      vai=false;
	}
	
	// Update is called once per frame
	void Update () 
   {
      transform.Rotate(new Vector3(0f,0f,-2f));
      tempo-=Time.deltaTime;
      attesa-=Time.deltaTime;
      if(attesa<=0f && tempo <=0f)
      {
         tempo=0.01f;
         Image immagine=GetComponent<Image>();
         immagine.color-=new Color(0f,0f,0f,0.1f);
         if(GetComponent<Image>().color.a<=0f)
            Destroy(gameObject);
      }
	}
}

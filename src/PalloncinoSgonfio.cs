/*
 * Animates a deflated balloon: it cycles four sprites every 0.01 s and drifts toward the top
 * corner on its own side, tilting 30 degrees one way on the right and the other way on the left.
 */
using UnityEngine;

public class PalloncinoSgonfio : MonoBehaviour 
{
	private Vector2 posizione;
	private Quaternion target;
	private int animazione;
	private SpriteRenderer oggetto;
	public Sprite[] immagini;
	int i;

	// Use this for initialization
	void Start () 
	{
		oggetto= GetComponent<SpriteRenderer>();

		InvokeRepeating("cambiaimmagine", 0.01f,0.01f);
	
		if (transform.position.x > 0) 
		{
			posizione = new Vector2 (3.5f, 6);
			target = Quaternion.Euler(0,0,-30);
		} 
		else 
		{
			posizione = new Vector2 (-3.5f, 6);
			target = Quaternion.Euler(0,0,30);
		}
		
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		oggetto.sprite = immagini[i];

		// It moves 5% of the remaining distance each fixed step, so it slows as it nears the
		// corner.
		transform.position = Vector2.Lerp (transform.position, posizione, 0.05f);
		transform.rotation = Quaternion.Lerp (transform.rotation, target,Time.deltaTime*2);
	}



	void cambiaimmagine()
	{
		i++;
		// Wrapping at 4 means immagini needs at least four sprites.
		if (i == 4) 
			i = 0;
	}
		
}

using UnityEngine;

/// <summary>
/// Removes its object half a second after it appears.
/// </summary>
public class Scoppio : MonoBehaviour {
	private float tempo;
	// Use this for initialization
	void Start () 
	{
		tempo = 0.5f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scaled time, so the countdown stops while the game is paused.
		tempo-= Time.deltaTime;

		if (tempo <= 0) 
		{
			Destroy (gameObject);
		}
		
	}

	

}

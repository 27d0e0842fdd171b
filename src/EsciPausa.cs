using UnityEngine;
using UnityEngine.SceneManagement;

public class EsciPausa : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void Esci()
	{
		// Loading a scene does not reset Time.timeScale, so if the game was paused it stays paused
		// there.
		SceneManager.LoadScene ("Menu");
	}
}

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
		// Loading a scene does not reset Time.timeScale, so it goes back to 1 here, or after a pause
		// or a lost match the menu would stay frozen.
		Time.timeScale = 1;
		SceneManager.LoadScene ("Menu");
	}
}

/*
 * Shows the stored match count with an Italian label when the language setting is 1 and an English
 * one otherwise, and goes back to the menu scene on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Partite : MonoBehaviour 
{

	// Use this for initialization
	void Awake () 
	{
      if(PlayerPrefs.GetInt("lingua")==1)
         GetComponent<Text>().text="Partite="+PlayerPrefs.GetInt("partite");
      else
         GetComponent<Text>().text="Matches="+PlayerPrefs.GetInt("partite");
	}
	
	// Update is called once per frame
	void Update () 
	{
      if(Input.GetKeyDown(KeyCode.Escape))
      {
         // Find returns null when there is no object named Banner, and this line then throws.
         GameObject.Find("Banner").GetComponent<BannerSotto>().distruggi();
         Destroy(GameObject.Find("Banner"));
         Destroy(GameObject.Find("SuonoMenu"));
         SceneManager.LoadScene("Menu");
      }
   }
}

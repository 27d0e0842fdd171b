/*
 * Opens the Google Play Games leaderboard after a short real-time delay, triggered by the
 * game-over code whenever a new best score is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClassificaCommuta : MonoBehaviour 
{

  
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void mostra()
	{
		
		StartCoroutine ("classifica");
	}

	IEnumerator classifica()
	{
		float waitTime = 0.4f;
		float t = 0f;

		while (t <=waitTime)
		{
			yield return null;
			// Unscaled frame time keeps this 0.4 s wait running even while Time.timeScale is 0.
			t += Time.unscaledDeltaTime;
		}

		GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");

		
	}

}

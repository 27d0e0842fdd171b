/*
 * Opens the Google Play Games leaderboard screen when mostra is called, after a short delay run as
 * a coroutine.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;

public class ClassificaMemory : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void mostra()
    {
        StartCoroutine("classifica");
    }

    IEnumerator classifica()
    {
        #region Wait
        // Counts unscaled time so the 0.4 s wait still ends while the game is paused.
        float t = 0;
        while (t <= 0.4f)
        {
            yield return null;
            t += Time.unscaledDeltaTime;
        }
        #endregion

        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");

    }

    
}

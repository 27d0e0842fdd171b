/*
 * Opens the leaderboard after a 0.4 s delay counted in unscaled time, because game over sets
 * Time.timeScale to 0 and a scaled wait would never end.
 */
using GooglePlayGames;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClassificaSemaforo : MonoBehaviour {
    void Start ()
    {
		
	}
    void Update ()
    {
		
	}
    public void mostra() {
        StartCoroutine("classifica");
    }
    IEnumerator classifica() {
        float t = 0;
        while (t <= 0.4f) {
            yield return null;
            t += Time.unscaledDeltaTime;
        }
        PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_SEMAFORO_LEADERBOARD_ID");
    }
}

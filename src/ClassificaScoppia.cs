/*
 * Shows the Play Games leaderboard after about 0.4 seconds of unscaled time, so the delay still
 * passes while timeScale is 0.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;

public class ClassificaScoppia : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}

	public void mostra () {
		StartCoroutine ("classifica");
	}

	IEnumerator classifica () {
		float t = 0;
		while (t <= 0.4f) {
			yield return null;
			t += Time.unscaledDeltaTime;
		}
		PlayGamesPlatform.Instance.ShowLeaderboardUI ("YOUR_LEADERBOARD_ID");
	}
}

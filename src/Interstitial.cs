using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads one interstitial at start and shows it on request after a short delay; only one ad is
/// loaded per instance of this component.
/// </summary>
public class Interstitial : MonoBehaviour 
{
	public InterstitialAd interstitial;
	// Use this for initialization
	void Start () {
		RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";

		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		this.interstitial.LoadAd(request);
	}

	/// <summary>
	/// Returns at once; the ad appears from a coroutine a moment later.
	/// </summary>
	public void mostra()
	{
		StartCoroutine ("ADS");
	}

	IEnumerator ADS()
	{
		float waitTime = 0.3f;
		// Counted in unscaled time because the game may be paused with timeScale at 0 when this
		// runs.
		float t = 0f;
        
		//Attende qualche frazione di secondo prima di mostrare il video
		//in modo da far prima svanire la pallina 
		while (t <=waitTime)
		{
			yield return null;
			t += Time.unscaledDeltaTime;
		}
		// If the ad has not finished loading, nothing is shown and no retry is made.
		if(interstitial.IsLoaded())
			//Mostra il video in questione
			interstitial.Show();
	}
}

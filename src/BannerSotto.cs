using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the banner ad at the bottom of the menu; distruggi removes it.
/// </summary>
public class BannerSotto : MonoBehaviour 
{
	private BannerView banner;
	// Use this for initialization
	void Start () {
		RequestBanner ();
	}

	private void RequestBanner()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";

		this.banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		this.banner.LoadAd(request);
	}

	public void distruggi()
	{
		banner.Destroy();
	}
}

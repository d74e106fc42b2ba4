using UnityEngine;

using GoogleMobileAds.Api;

public class BannerAd : MonoBehaviour {
	private BannerView bannerView;
	private InterstitialAd interstitial;
	private bool isShown = false;

	// Use this for initialization
	void Start () {
		// A single banner is requested at start and shown at the screen bottom.
		bannerView = new BannerView("YOUR_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	/// <summary>
	/// Destroys the banner when this object is destroyed.
	/// </summary>
	void OnDestroy()
	{
		bannerView.Destroy();
	}

	// Update is called once per frame
	void Update () {
	}
}

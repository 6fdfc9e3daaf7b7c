using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MenuBanner : MonoBehaviour
{
	/// <summary>
	/// Stays null until RequestNativeExpressAdView runs.
	/// </summary>
	public NativeExpressAdView nativeExpressAdView;
	// Use this for initialization
	void Start ()
	{

	}

	/// <summary>
	/// /NativeBanner Section
	/// </summary>
	private void RequestNativeExpressAdView ()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		// A fixed 320x80 slot pinned to the top of the screen.
		nativeExpressAdView = new NativeExpressAdView (adUnitId, new AdSize (320, 80), AdPosition.Top);

		// Register for ad events.
		nativeExpressAdView.OnAdLoaded += HandleOnAdLoaded;

		// Loading finishes later, and the view is shown from HandleOnAdLoaded rather than here.
		nativeExpressAdView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void EndBanner ()
	{
	}

	private void HandleOnAdLoaded (object sender, EventArgs e)
	{
		nativeExpressAdView.Show ();
	}

	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest ()
	{
		AdRequest.Builder AdRequestFUKIN = new AdRequest.Builder ();
		return AdRequestFUKIN.Build ();
	}
}

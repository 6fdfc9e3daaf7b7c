/*
 * Shows ads for the scene. One second after Start it requests a bottom banner and an AdMob
 * interstitial, and Start also caches a Chartboost interstitial. Once the Counter on
 * ShowManagerScript passes 2, Update shows one full-screen ad, using Chartboost if it has one
 * cached and AdMob otherwise. EndAds releases both AdMob ads and runs when the component is
 * destroyed.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	BannerView bannerView;
	InterstitialAd BigAD;
	NativeExpressAdView nativeExpressAdView;
	RewardBasedVideoAd rewardBasedVideo;
	float deltaTime = 0.0f;
	public GameObject ShowManagerGO;
	bool CallBannerOnce;
	bool CallFullOnce;
	
	public void Start()
	{
		//ads
		ChartboostSDK.Chartboost.setAutoCacheAds(true);
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		
		StartCoroutine(CallBanner());
		
	}
	
	IEnumerator CallBanner()
	{
		yield return new WaitForSeconds(1.0f);
		// The flag makes sure the banner and interstitial are requested only once for the life of
		// this component.
		if(!CallBannerOnce)
		{
			CallBannerOnce = true;
			//ADS
			RequestBanner();
			RequestInterstitial();
		}
		
	}

	public void EndAds()
	{
		// Any exception is swallowed. One case is destruction within the first second, before the
		// coroutine has created bannerView and BigAD, so both are still null.
		try
		{
			bannerView.Hide();
			bannerView.Destroy();
			BigAD.Destroy();
		}
		catch
		{
			
		}
	}
	
	void OnDestroy()
	{
		EndAds();
	}
	
	
	public void Update()
	{
		// Smooths the frame time with a running average that gives each new frame 10% weight. For
		// example, starting from 0, a 0.02 s frame gives 0.002.
		deltaTime +=  (Time.deltaTime - deltaTime) * 0.1f;
		
		if(!CallFullOnce && ShowManagerGO.GetComponent<ShowManagerScript>().Counter > 2)
			{
				if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				}
				else
				{
					
					// Requests a new Chartboost interstitial, since none was cached at this point.
					ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
					if(BigAD.IsLoaded())
					{
						BigAD.Show();
					}
					
				}
				CallFullOnce = true;
			}
		
	}
	
	
	void HandleOnAdLoaded (object sender, EventArgs e)
	{
		// The banner is shown only after its load succeeds.
		bannerView.Show();
	}

	private AdRequest CreateAdRequest() {
		AdRequest.Builder builder = new AdRequest.Builder();
        return builder.Build();
    }
	
	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
		
		AdSize adSize = new AdSize(320, 50);
		bannerView = new BannerView(adUnitId, adSize, AdPosition.Bottom);
		bannerView.OnAdLoaded += HandleOnAdLoaded;
		bannerView.LoadAd(CreateAdRequest());
		
   }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
		
		//InterstitialAd
		BigAD = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest.Builder builder = new AdRequest.Builder();
        AdRequest request = builder.Build();
        // Load the interstitial with the request.
        BigAD.LoadAd(request);

	}
}

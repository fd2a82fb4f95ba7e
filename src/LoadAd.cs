using UnityEngine;

using GoogleMobileAds.Api;
public class LoadAd : MonoBehaviour {
	int closenum=0;
	private InterstitialAd interstitial;
	private BannerView bannerView;
	private void RequestBanner()
	{
#if UNITY_EDITOR
		string adUnitId = "unused";
		#elif UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		

		AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("YOUR_TEST_DEVICE_ID")
			
			.Build();

		bannerView.LoadAd(request);}
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		

		AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("YOUR_TEST_DEVICE_ID")
			
			.Build();

		interstitial.LoadAd(request);}



	// Use this for initialization
	void Start () 
	{
		
		this.RequestBanner();
		this.RequestInterstitial();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(closenum>0)
			{
				Application.Quit();
			}
			else
			{


				closenum++;if (interstitial != null && interstitial.IsLoaded())
				{
					interstitial.Show();
				}
				
			}
		}
	}

	void OnDestroy()
	{
		bannerView.Destroy();
		interstitial.Destroy();
	}
}

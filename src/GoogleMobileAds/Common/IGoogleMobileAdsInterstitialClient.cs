using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	//Interface for all Google Mobile Ads Interstital Clients
	internal interface IGoogleMobileAdsInterstitialClient
	{
		//Translates AdView.AdView constructor
		void CreateInterstitialAd(string adUnitId);
		//Translates InterstitialAd.loadAd method
		void LoadAd(AdRequest request);
		//Check if interstitial is loaded
		bool IsLoaded();
		//Translates Interstitial.showAd method
		void ShowInterstitial();
		//Translates InterstitialAd.destroy method
		void DestroyInterstitial();
		//Sets the in app purchase wrapper
		void SetInAppPurchaseParams(IInAppPurchaseListener listener,
		                            string androidPublicKey);
	}
}

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	#region Interface
	//Interface for all Google Mobile Ads Banner Clients
	internal interface IGoogleMobileAdsBannerClient
	{
		//Translates AdView.AdView constructor
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		//Translates AdView.loadAd method
		void LoadAd(AdRequest request);
		//Translates AdView.show method
		void ShowBannerView();
		//Translates AdView.hide method
		void HideBannerView();
		//Translates AdView.destroy method
		void DestroyBannerView();
	}
	#endregion
}

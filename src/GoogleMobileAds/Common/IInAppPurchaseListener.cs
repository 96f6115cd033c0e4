using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	//Interface for In-App Purchase Listener
	internal interface IInAppPurchaseListener
	{
		//Uses developer implemented handler to finish the transaction
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
		//Uses developer implemented handler to validate a product
		bool FireIsValidPurchase(string sku);
	}
}

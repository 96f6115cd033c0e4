namespace GoogleMobileAds.Common
{
	#region Interface
	//Interface for all Ad listeners
	internal interface IAdListener
	{
		//Translates IAdListener.AdLoaded native callback
		void FireAdLoaded();
		//Translates IAdListener.AdFailedToLoad native callback
		void FireAdFailedToLoad(string message);
		//Translates IAdListener.onAdOpened native callback
		void FireAdOpened();
		//Translates IAdListener.onAdClosing native callback
		void FireAdClosing();
		//Translates IAdListener.onAdClosed native callback
		void FireAdClosed();
		//Translates IAdListener.onLeaveApplication native callback
		void FireAdLeftApplication();
	}
	#endregion
}

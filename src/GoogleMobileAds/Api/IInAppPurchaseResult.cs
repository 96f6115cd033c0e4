namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Interface for the result of an InAppPurchase using the Google InAppPurchaseAd
	/// feature through the Google Mobile Ads Unity Plugin.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		/// <summary>
		/// Calls the native Google Mobile Ads android or iOS plugin to finish the
		/// given purchase. Only needs to be done once per InAppPurchaseResult
		/// object.
		/// </summary>
		void FinishPurchase();

		/// <summary>
		/// Gets the product identifier.
		/// </summary>
		/// <value>The product's Sku..</value>
		string ProductId { get; }
	}
}

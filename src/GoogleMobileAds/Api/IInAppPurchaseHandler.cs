namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Interface for an InAppPurchase Handler implemented by the developer to handle
	/// completion and verification of an inAppPurchase through the plugin.
	/// </summary>
	public interface IInAppPurchaseHandler
	{
		/// <summary>
		/// Called when an InAppPurchase transaction has completed and must be closed by
		/// the developer.
		/// </summary>
		/// <param name="result"></param>
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		/// <summary>
		/// Verify if an In-App Purchase is valid through the developer.
		/// </summary>
		/// <returns><c>true</c>if the purchase is valid, <c>false</c> otherwise.</returns>
		/// <param name="sku">SKU of the product being purchased.</param>
		bool IsValidPurchase(string sku);

		/// <summary>
		/// Verify that the receipt for inapp purchases are valid.
		/// </summary>
		/// <value>The android public key.</value>
		string AndroidPublicKey { get; }
	}
}

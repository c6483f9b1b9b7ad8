namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   An interface for clients implementing default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        ///   Callback method that is invoked upon the completion of a default in-app
        ///   purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        ///   Validates the authenticity of a SKU.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        ///   Gets the Android public key to verify the signture of the order.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}

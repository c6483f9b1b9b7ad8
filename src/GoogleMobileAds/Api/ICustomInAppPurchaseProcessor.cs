namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   An interface for client implementations of custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        ///   Processes a custom in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

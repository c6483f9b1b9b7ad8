namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   Interface client for custom in-app purchase implementations.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        ///   The product ID for the in app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        ///   Records the PurchaseResolutionType.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

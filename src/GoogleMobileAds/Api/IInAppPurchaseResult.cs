namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   An interface for client implementations of in-app purchase results.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        ///   The productId for the IInAppPurchaseResult.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        ///   Finish the in app purchase with the Google Play service associated with the
        ///   purchase. Call this function to confirm that the user has received the
        ///   inbound product for their purchase.
        ///
        ///   This applies to both consumable as well as non-consumable purchases.
        /// </summary>
        void FinishPurchase();
    }
}

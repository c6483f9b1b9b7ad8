namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   The types of PurchaseResolutionType.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, so an unset value reads as Failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}

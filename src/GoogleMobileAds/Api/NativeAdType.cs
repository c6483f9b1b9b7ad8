namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   Defines the type of native ad created.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only value, so it is 0 and the type's default.
        /// </summary>
        CustomTemplate
    }
}

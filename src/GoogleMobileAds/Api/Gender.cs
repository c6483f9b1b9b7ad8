namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   Specifies the gender of an user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender field reads Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}

namespace GoogleMobileAds.Api
{
    // Gender specification for an AdRequest
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default of an unset Gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}

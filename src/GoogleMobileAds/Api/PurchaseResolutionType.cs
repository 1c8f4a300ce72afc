namespace GoogleMobileAds.Api
{
    // Outcome of a custom in-app purchase.
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, the default of an unset value.
        /// </summary>
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }
}

/*
 * Declares a purchase that exposes its product id and records how it resolved.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}

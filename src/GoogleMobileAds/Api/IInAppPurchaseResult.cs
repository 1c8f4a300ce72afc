/*
 * Declares a completed purchase result with a product id and a finish step.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}

/*
 * Declares a processor that holds an Android public key, checks SKUs and handles completed
 * purchase results.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        string AndroidPublicKey { get; }

        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);
    }
}

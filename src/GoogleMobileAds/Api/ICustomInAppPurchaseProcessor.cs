/*
 * Declares a processor that is handed a custom in-app purchase to handle.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

/*
 * Callback contract that receives a custom in-app purchase to handle.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

/*
 * Handles completed purchases, checks skus for validity and supplies an Android public key.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey { get; }

    }
}

/*
 * Result of a purchase, exposing its product id and finishing it.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}

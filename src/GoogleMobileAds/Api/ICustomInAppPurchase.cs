/*
 * A purchase exposing its product id and recording a resolution.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}

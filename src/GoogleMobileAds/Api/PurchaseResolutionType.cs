/*
 * Outcomes a purchase can resolve to: failure, success, cancellation or invalid product.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}

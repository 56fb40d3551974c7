/*
 * Kinds of native ad; only a custom template kind is declared.
 */
#region


#endregion

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}

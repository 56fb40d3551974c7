/*
 * Three gender values; Unknown is first, so it is the zero default.
 */
#region


#endregion

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}

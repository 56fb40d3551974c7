/*
 * Reads a loaded custom template ad's assets by key, such as its template id, image bytes, text
 * and asset names, and reports clicks on a named asset and impressions.
 */
#region

using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}

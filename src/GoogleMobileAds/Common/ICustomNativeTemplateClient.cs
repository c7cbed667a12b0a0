/*
 * Internal contract for reading a loaded custom native template ad by key or asset name, and for
 * reporting its clicks and impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);
        
        void RecordImpression();
    }
}

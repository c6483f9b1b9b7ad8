#region

using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common
{
    // Represents an ad network-specific ad that is composed of UI elements that 
    // are mapped to a set of named assets. Custom native ads are rendered using 
    // native views (not WebViews) that are defined dynamically at runtime.
    internal interface ICustomNativeTemplateClient
    {
        // Gets the custom native ad's template ID.
        string GetTemplateId();

        /// <summary>
        ///   Returns the data for the specified image asset in the form of a byte array.
        /// </summary>
        /// <param name="key">The asset's key.</param>
        byte[] GetImageByteArray(string key);

        // Returns a list containing the names of all of the available assets.
        List<string> GetAvailableAssetNames();

        // Returns the text value for the specified asset.
        string GetText(string key);

        // Tells the SDK that the view element for the corresponding asset key was clicked.
        void PerformClick(string assetName);

        // Indicates that an impression has occurred and should be recorded.
        void RecordImpression();
    }
}

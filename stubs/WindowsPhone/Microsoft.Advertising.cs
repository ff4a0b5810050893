// Stand-in for the phone's ad service control (Microsoft.Advertising.Mobile.UI). There is no ad
// service here: the control sits in its panel and shows nothing.
using System;
using System.Windows.Controls;

namespace Microsoft.Advertising.Mobile.UI
{
    public enum AdModel { Contextual }

    public class ErrorEventArgs : EventArgs
    {
        public string ErrorCode { get; private set; }

        public string ErrorDescription { get; private set; }
    }

    public class AdControl : Control
    {
        public AdControl(string applicationId, string adUnitId, AdModel adModel, bool isAutoRefreshEnabled)
        {
        }

        public static bool TestMode { get; set; }

#pragma warning disable 67
        /// <summary>
        /// Never raised: with no ad service, no ad fails to load.
        /// </summary>
        public event EventHandler<ErrorEventArgs> AdControlError;
#pragma warning restore 67
    }
}

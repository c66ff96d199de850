namespace GoogleMobileAds.Common
{
    using UnityEngine;

    /// <summary>
    /// Ad listener interface for listening to platform specific events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Fire Ad Loaded Event.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Fire Ad Failed to Load Event.
        /// </summary>
        /// <param name="message">Error message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Fires Ad Opened event.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Fire Ad closing event.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Fire Ad closed event.  
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Fire Ad Left Application event.
        /// </summary>
        void FireAdLeftApplication();
    }
}

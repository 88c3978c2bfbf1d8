// Stand-in for the Google Mobile Ads API types, which can't be had here: ad services are not
// rebuilt, and nothing calls a member of these, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Platform logic to load native ads.
	/// </summary>
	internal interface IAdLoaderClient
	{
		/// <summary>
		/// Internal, so only this assembly can implement or call these platform interfaces. Raising
		/// an event with no subscribers needs a null check.
		/// </summary>
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// This event is raised when a general native ad has been received.
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		void LoadAd(AdRequest request);
	}

	internal interface IBannerClient
	{
		/// <summary>
		/// Raised when an ad is loaded.
		/// </summary>
		event EventHandler<EventArgs> OnAdLoaded;

		/// <summary>
		/// Raised when an ad is failed to load.
		/// </summary>
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		/// <summary>
		/// Raised when an ad is opened.
		/// </summary>
		event EventHandler<EventArgs> OnAdOpening;

		/// <summary>
		/// Raised when an ad is closed.
		/// </summary>
		event EventHandler<EventArgs> OnAdClosed;

		/// <summary>
		/// Raised when the ad click caused the user to exit the application.
		/// </summary>
		event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>
		/// Takes the ad unit, size and position. The other members then act on the view, which
		/// DestroyBannerView ends.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}

	/// <summary>
	/// Platform logic for templated native ads.
	/// </summary>
	internal interface ICustomNativeTemplateClient
	{
		string GetTemplateId();

		byte[] GetImageByteArray(string key);

		/// <summary>
		/// The names returned here are the keys GetText and GetImageByteArray take.
		/// </summary>
		List<string> GetAvailableAssetNames();

		string GetText(string key);

		void PerformClick(string assetName);

		void RecordImpression();
	}
}

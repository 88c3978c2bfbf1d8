/*
 * Declares banner-position, gender and native-ad-type enums, plus the in-app purchase interfaces:
 * a processor receives each purchase, which then reports a PurchaseResolutionType or, once
 * completed, is finished.
 */
namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Position of a banner on the screen.
	/// </summary>
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5
	}

	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}

	public enum NativeAdType
	{
		CustomTemplate = 0
	}

	public enum PurchaseResolutionType
	{
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3
	}

	public interface ICustomInAppPurchase
	{
		string ProductId { get; }

		void RecordResolution(PurchaseResolutionType resolution);
	}

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		/// <summary>
		/// Answers for a product SKU whether the purchase counts as valid; the test itself is left
		/// to each implementation.
		/// </summary>
		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}

	public interface IInAppPurchaseResult
	{
		string ProductId { get; }

		void FinishPurchase();
	}
}

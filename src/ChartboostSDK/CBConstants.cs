#region Using Statements
using UnityEngine;
#endregion

namespace ChartboostSDK
{
	/// <summary>
	/// Instl level type.
	/// </summary>
    public enum CBLevelType
    {
		/// <summary>
		/// The highest level reached.
		/// </summary>
        HIGHEST_LEVEL_REACHED = 1,

		/// <summary>
		/// The current area.
		/// </summary>
        CURRENT_AREA = 2,

		/// <summary>
		/// The character level.
		/// </summary>
        CHARACTER_LEVEL = 3,

		/// <summary>
		/// The other sequential.
		/// </summary>
        OTHER_SEQUENTIAL = 4,

		/// <summary>
		/// The other non sequential.
		/// </summary>
        OTHER_NONSEQUENTIAL = 5
    }

	/// <summary>
	/// Click error types
	/// </summary>
    public enum CBClickError
    {
		/// <summary>
		/// The uri invalid.
		/// </summary>
        UriInvalid = 0,

		/// <summary>
		/// The uri unrecognized.
		/// </summary>
        UriUnrecognized = 1,

		/// <summary>
		/// The age gate failure.
		/// </summary>
        AgeGateFailure = 2,

		/// <summary>
		/// The internal.
		/// </summary>
        Internal = 3
    }

	/// <summary>
	/// Defines the behavior of the status bar when displaying fullscreen ads.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// The ignore.
		/// </summary>
		Ignore = 0,
	
		/// <summary>
		/// The respect buttons.
		/// </summary>
		RespectButtons = 1,

		/// <summary>
		/// The respect.
		/// </summary>
		Respect = 2
	}
}

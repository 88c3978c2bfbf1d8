/// <summary>
/// Direction in which a tween moves.
/// </summary>

public enum TweenDirection
{
	/// <summary>
	/// Each value is a separate bit, so directions combine. Left | Up is 5.
	/// </summary>
	None = 0,
	Left = 1,
	Right = 2,
	Up = 4,
	Down = 8
}

/// <summary>
/// Direction in which a rotation tween turns.
/// </summary>

public enum TweenRotationDirection
{
	Clockwise = 0,
	CounterClockwise = 1
}

namespace AnimationOrTween
{
	public enum Direction
	{
		/// <summary>
		/// Forward and Reverse are +1 and -1, so negating one gives the other. Toggle is 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1
	}

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2
	}
}

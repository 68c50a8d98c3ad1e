using System;

/// <summary>
/// Helpers that the game's code reaches through <c>using static SUtil;</c>.
/// </summary>
public static class SUtil
{
	/// <summary>
	/// Throws when false, in every build configuration, unlike Debug.Assert.
	/// </summary>
	public static void ReleaseAssert(bool b)
	{
		if (!b)
			throw new Exception("release assert failed");
	}
}

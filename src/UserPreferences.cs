using UnityEngine;

/// <summary>
/// Store links the rate dialog opens.
/// </summary>
public static class UserPreferences {

	// The game's own store page.
	public static string rateUsLink = Constant.GalvodexURLRate;
}

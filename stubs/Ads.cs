// Stand-in for the ads plug-in (PromiseAdsManager, GameState) and the share plug-in
// (IntegerMoreGames): they log what they would show. RemoveAds stores gameEnum.NoAds = "true", after
// which ShowAd shows nothing.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
	static PromiseAdsManager instance = new PromiseAdsManager ();
	public static PromiseAdsManager Instance { get { return instance; } }

	public void ShowAd (GameState state)
	{
		if (PlayerPrefs.GetString (gameEnum.NoAds) != "true") Debug.Log ("ads: ad shown for " + state);
	}

	public void ShowMoreGamesNew () { Debug.Log ("ads: more games shown"); }

	public void RemoveAds () { PlayerPrefs.SetString (gameEnum.NoAds, "true"); }
}

public static class IntegerMoreGames
{
	public static void Share () { Debug.Log ("share: share requested"); }
}

// Stand-in for the ad service (DaldaLorAdsManager, GameState): no ads are shown; each call prints
// what the service would do.
using UnityEngine;

public enum GameState { GAME_PLAY, LEVEL_FAIL }

public class DaldaLorAdsManager
{
	public static readonly DaldaLorAdsManager Instance = new DaldaLorAdsManager();

	public static implicit operator bool(DaldaLorAdsManager manager) { return manager != null; }

	public void ShowAd(GameState state) { UnityHost.Print("ad: " + state); }
	public void HideGplus() { UnityHost.Print("ad: hide Google+ button"); }
	public void Share() { UnityHost.Print("share: open the share sheet"); }
}

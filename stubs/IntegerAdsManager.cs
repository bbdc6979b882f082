// Stand-in for the ad service: fetches no ad, only prints each request.
using System;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class IntegerAdsManager {
	public static readonly IntegerAdsManager Instance = new();

	public void ShowAd (GameState state) {
		Console.WriteLine("ad: " + state);
	}
}

/*
 * Holds the shared PlayerPrefs key strings, such as the score key Menunew zeroes on first run;
 * each TruckN unlock key points one number lower, Truck2 to gtbike1data.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {

    public static string Score = "gtScore";
    public static string LevelsUnlocked = "gtLevelsUnlocked";
    public static string Truck2UnLocked = "gtbike1data";
    public static string Truck3UnLocked = "gtbike2data";
    public static string Truck4UnLocked = "gtbike3data"; 
	public static string Truck5UnLocked = "gtbike4data";
    public static string Truck6UnLocked = "gtbike5data";
    public static string Truck7UnLocked = "gtbike6data";
    public static string NoAds = "NoAds";
    public static string gplusclicked = "gplus";
    public static string kkfbclicked = "false";

    // Use this for initialization
    void Start()
    {

    }
}

/*
 * Sets up the main menu: Start restores normal time, seeds and applies the saved mute setting,
 * animates the title and buttons in, then requests the menu ad.
 */
using UnityEngine;

public class Menunew : MonoBehaviour {
	
	public GameObject playBtn;
	public GameObject moregamesBtn;
	public GameObject settingsBtn;
	public GameObject storeBtn;
	public GameObject dieselTitle;
    

	// Use this for initialization
    void Start()
    {

        Time.timeScale = 1f;

        // The mute key is absent only on first run, so the score is zeroed along with it; later
        // runs leave both as stored.
        if (!PlayerPrefs.HasKey("muteon"))
        {
            PlayerPrefs.SetString("muteon", "false");
            PlayerPrefs.SetInt(gameEnum.Score, 0);
        }

        // Only the exact string "true" mutes; any other stored value plays at full volume.
        if (PlayerPrefs.GetString("muteon") == "true")
            AudioListener.volume = 0;
        else
        {
            AudioListener.volume = 1;
        }

        btnAnim();
        IntegerAdsManager.Instance.ShowAd(GameState.MENU); 

    }

    void btnAnim()
    {
        iTween.MoveFrom(dieselTitle, iTween.Hash("y", 5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveFrom(moregamesBtn, iTween.Hash("y", 5, "time", 0.5, "delay", 0.5, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveFrom(settingsBtn, iTween.Hash("y", 5, "time", 0.5, "delay", 0.3, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveFrom(storeBtn, iTween.Hash("y", 5, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        // Play arrives last (delay .6) and moves slower (.8 s) than the others, which start
        // between .2 and .5 s.
        iTween.MoveFrom(playBtn, iTween.Hash("y", 5, "time", 0.8, "delay", 0.6, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));

    }

    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }
    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }

}

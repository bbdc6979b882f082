/*
 * Drives the level-fail screen: Start slides its three buttons in and requests the level-fail ad,
 * and the sound methods forward to the shared Menusounds instance.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {
	
    public GameObject homebtn;
	public GameObject resetbtn;
	public GameObject moregamesbtn;

    // Use this for initialization
    void Start () {
        anim();
        IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL); 
	}
    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }
    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }
    void anim()
    {

        // MoveFrom starts each button at local y 7 and eases it back to its placed spot; delays of
        // .1, .3 and .5 bring more-games in first and home last.
        iTween.MoveFrom(moregamesbtn, iTween.Hash("y", 7, "time", .5, "delay", .1, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveFrom(resetbtn, iTween.Hash("y", 7, "time", .5, "delay", .3, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveFrom(homebtn, iTween.Hash("y", 7, "time", .5, "delay", .5, "easetype", iTween.EaseType.easeOutExpo, "islocal", true));
    }
}

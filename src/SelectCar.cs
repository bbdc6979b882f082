/*
 * Runs a carousel of bikes. The static clickCount indexes the bike shown, and each change tweens
 * Bikes along x to clickCount times -increase. Clicks come from raycast hits on scene objects
 * named nxt and prev and from two OnGUI buttons, which all share clickCount.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {
	
	int increase=40;
	
	public	static	int		clickCount=0;
	
	public		GameObject	lvls;
	public		GameObject	home;
	public		GameObject	moregamesbtn;
	public		GameObject 	Bikes;
	
	float		increment;
	
	public		GUIStyle	prev;
	public		GUIStyle	next;
	
	float buttonwidth;
	float buttonheight;
	float pageres;
	float minscreen;
	
	RaycastHit hit=new RaycastHit();
	Ray ray=new Ray();
	int		totalBikes=7;
	
	void Start () {
		
		
		anim();
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		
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
		// Each button slides in from an offset of 15 local units, with starts staggered 0.1
		// seconds apart.
		iTween.MoveFrom(moregamesbtn, iTween.Hash( "x",15,"time", 0.5,"delay", 0.2, "easetype", iTween.EaseType.easeOutExpo,"islocal",true));
		iTween.MoveFrom(home, iTween.Hash( "x",15,"time", 0.5,"delay", 0.3, "easetype", iTween.EaseType.easeOutExpo,"islocal",true));
	    iTween.MoveFrom(lvls, iTween.Hash( "y",15,"time", 0.5,"delay", 0.4, "easetype", iTween.EaseType.easeOutExpo,"islocal",true));
	}
	
	void Update () {
			
	    if(Input.GetMouseButtonDown(0))
		{
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only objects within 7 units of the camera can be clicked.
			if(Physics.Raycast(ray,out hit,7))
			{
				// The totalBikes cap keeps raycast clicks within 0 to 7.
				if(hit.transform.name=="nxt" && clickCount<totalBikes)
				{
						
						clickCount++;
						
						// For example, clickCount 3 moves Bikes to x = -120.
						iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.5f));
				}
				if(hit.transform.name=="prev" && clickCount>0)
				{
						clickCount--;
						// At clickCount 0 both branches target x = 0, the carousel's start.
						if(clickCount<1)
						{
							iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*increase, "time", 0.1));
						}
						else
						{
							iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.1));
						}
				}

			}
		}
	
	}
	
	float [] num=new float[4];
	
	void OnGUI()
	{
	
		// The GUI next button is drawn only while clickCount is at most 3.
		if(clickCount<=3)
		{
			// A square button, one-fifteenth of the screen width, placed near the right edge at
			// mid-height.
			if(GUI.Button(new Rect(Screen.width/1.15f,Screen.height/2f,Screen.width/15,Screen.width/15),"",next))
			{
				clickCount++;
				if(clickCount>=5)
				clickCount=0;
				
				iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.5f));
			}
		}
		
		// The prev button appears only once the carousel has moved past the first bike.
		if(clickCount>0)
		{
			
			if(GUI.Button(new Rect(Screen.width/16f,Screen.height/2f,Screen.width/15,Screen.width/15),"\t",prev))
			{
				if(increment<=-360)
				{
					increment=0;
				}
				clickCount--;
				if(clickCount<1)
				{
					iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*increase, "time", 0.5));
				}
				
				else
				{
					iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.5f));
				}
			}
		}
	}
}

/*
 * Shows a spinning wheel while the level named by the static levelName streams in. Once its stream
 * progress reaches 1, it waits one second and loads that level. Update advances the angle and
 * polls progress, and OnGUI draws the rotated wheel.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	private GUITexture loadTexture;
	
	public	Texture2D	wheelTexture;
	private	Rect		wheelPosition;
	private	Vector2		wheelCenter;
	
	private float angle = 10;
    private Vector2 deltaPivot = Vector2.zero;
	
	public static string levelName=string.Empty;
	
	
	// Use this for initialization
	void Start () {
		
		
		// The wheel is a square one-eighth of the screen width, centred horizontally, with its top
		// at 40% of the height; at 800 wide that gives x = 400 - 50 = 350 and a size of 100.
		wheelPosition = new Rect((Screen.width / 2 - Screen.width / 16), Screen.height / 2.5f, Screen.width / 8f, Screen.width / 8f);
    	wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
	}
	private GUITexture loadingtext;
	// Update is called once per frame
	private float min;
	bool loading;
	void Update () {
		
		// Spins at 100 degrees per second, whatever the frame rate.
		angle += 100 * Time.deltaTime;
		
		if(min<=Application.GetStreamProgressForLevel(levelName))
		{
			min++;
		}
		
		// Progress stays at 1 on every later frame, so the flag keeps the coroutine from starting
		// more than once.
		if(!loading && Application.GetStreamProgressForLevel(levelName)==1)
		{
			loading=true;
			StartCoroutine(wait());
			
		}
		
		
		
	}

	void OnGUI () {
    	Matrix4x4 matrixBackup = GUI.matrix;
    	GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
    	GUI.DrawTexture(wheelPosition, wheelTexture);
    	// Restores the matrix so GUI drawn after this is not rotated.
    	GUI.matrix = matrixBackup;
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(levelName);
	}
	

}

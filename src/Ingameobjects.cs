using UnityEngine;

public class Ingameobjects : MonoBehaviour {
	public static Ingameobjects obj;
	public GameObject HelpPop;
	public GameObject drivercabin;
	// Use this for initialization
	void Start () {
		// Set in Start, so anything reading obj earlier sees null.
		obj=this;
	}

	// Update is called once per frame
	void Update () {
	}
}

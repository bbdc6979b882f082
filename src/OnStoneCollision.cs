/*
 * When a collider named sidecoliders enters this trigger, it wakes hctstone's rigidbody and makes
 * it non-kinematic, so physics moves it.
 */
using UnityEngine;

public class OnStoneCollision : MonoBehaviour {

	public GameObject hctstone;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="sidecoliders")
		{
			print("truck is triggered with stonecollider");
			print(hctstone.rigidbody.IsSleeping());
			hctstone.rigidbody.WakeUp();
			hctstone.rigidbody.isKinematic=false;
		}
	}
}

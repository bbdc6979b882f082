/*
 * Plays the button or title clip once on its AudioSource; Start stores the instance in mee.
 */
using UnityEngine;

public class Menusounds : MonoBehaviour {
	public static Menusounds mee;
	public AudioClip btnclip;
	public AudioClip titleclip;
	// Use this for initialization
	void Start () {
		mee=this;
	}
	public void btnsndplay () {
		audio.PlayOneShot(btnclip);
	}
	public void titlesndplay () {
		audio.PlayOneShot(titleclip);
	}
}

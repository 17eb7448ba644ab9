/*
 * Starts and stops the background clip on this object's AudioSource.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {


	public AudioClip soundbg;
	// Use this for initialization
	void Start () {
	}
	
	public void playBGSound() {
		audio.clip = soundbg;
		audio.Play();
	}
	
	public void StopBGSound(){
		audio.clip = soundbg;
		audio.Stop();
	}
	
}

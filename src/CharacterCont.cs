/*
 * Plays a looping character animation chosen by the inspector string posName. Start caches the two
 * apple start positions and the Animation component, then ApplyPos either crossfades to a single
 * clip or starts one of three coroutines. Each coroutine runs a fixed, timed sequence of
 * crossfades and then restarts itself by name. The loop ends only when a new pass finds
 * GameManager.levelFailed set or anim missing. Pos3 also switches which apple object is active in
 * step with its clips.
 */
using UnityEngine;
using System.Collections;

public class CharacterCont : MonoBehaviour {
	
	public string posName = "Pos2";
	private Vector3 appleLeftPos;
	private Vector3 appleRightPos;
	private Animation anim;
	public GameObject appleRight;
	public GameObject appleLeft;
	
	void Start () {
		// Both positions are cached only when appleLeft is assigned, so appleRight must also be
		// set whenever appleLeft is.
		if (appleLeft) {
			appleLeftPos = appleLeft.transform.position;
			appleRightPos = appleRight.transform.position;
		}
		// This has to come before ApplyPos, because every branch of the switch uses anim.
		anim = GetComponent ("Animation") as Animation;
		ApplyPos ();
	}
	
	void ApplyPos () {
		// Matching is case-sensitive. Any other value starts nothing and leaves the default clip
		// alone.
		switch (posName) {
			case "set":
				anim.CrossFade("Set");
				break;
			case "Idle":
				anim.CrossFade("IdleState");
				break;
			case "Tpose":
				anim.CrossFade("Tpos");
				break;
			case "Pos1":
				StartCoroutine("Pos1");
				break;
			case "Pos2":
				StartCoroutine("Pos2");
				break;
			case "Pos3":
				StartCoroutine("Pos3");
				break;
		}
	}
	
	void Update () {
	
	}
	
	IEnumerator Pos1 () {
		if (anim && !GameManager.levelFailed) {
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds (0.5f);
			anim.CrossFade("Csaw");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(0.625f);
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("Csaw1");
			yield return new WaitForSeconds(0.792f);
			// The failure check runs only at the top of each pass, so a pass that has already
			// started always finishes.
			StartCoroutine("Pos1");
		}
	}
	
	IEnumerator Pos2 () {
		if (anim && !GameManager.levelFailed) {
			anim.CrossFade("Idle");
			yield return new WaitForSeconds (0.5f);
			anim.CrossFade("LeftHand");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(1.0f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("RightHand");
			yield return new WaitForSeconds(1.0f);
			StartCoroutine("Pos2");
		}
	}
	
	IEnumerator Pos3 () {
		if (anim && !GameManager.levelFailed) {
			if(appleLeft)
			{
				appleRight.SetActive(true);
				appleLeft.SetActive(false);
			}
			anim.CrossFade("Idle");
			yield return new WaitForSeconds (0.5f);
			Debug.Log("Happen Here");
			anim.CrossFade("singleHand");
			if(appleLeft)
			{
				appleLeft.SetActive(false);
				appleRight.SetActive(true);
				// Each cycle puts appleLeft back at the position cached in Start.
				appleLeft.transform.position = appleLeftPos;
			}
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("IdleS2");
			if(appleLeft)
			{
				appleRight.SetActive(false);
				appleLeft.SetActive(true);
			}
			yield return new WaitForSeconds(0.5f);
			if(appleLeft)
			{
				appleRight.SetActive(false);
				appleLeft.SetActive(true);
			}
			anim.CrossFade("singleHand2");
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			StartCoroutine("Pos3");
		}	
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the particle effect off for its first 0.2 seconds after spawn.
/// </summary>
public class HandleEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		GetComponent<NcParticleSystem>().enabled = false;
		
		StartCoroutine ("EnableEffect");
		
	}

	IEnumerator EnableEffect () {
		// Scaled time, so the delay stretches or stops along with timeScale.
		yield return new WaitForSeconds (0.2f);
		GetComponent<NcParticleSystem>().enabled = true;
	} 
	
	// Update is called once per frame
	void Update () {
	
	}
}

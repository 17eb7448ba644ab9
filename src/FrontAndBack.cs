using UnityEngine;

/// <summary>
/// Keeps this object on frontLimit's position each frame; BackLimit is never read here.
/// </summary>
public class FrontAndBack : MonoBehaviour {

	public GameObject frontLimit, BackLimit;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.position = frontLimit.transform.position;
	}
}

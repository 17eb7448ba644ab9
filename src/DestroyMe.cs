using UnityEngine;

/// <summary>
/// Removes its object a set number of seconds after it starts.
/// </summary>
public class DestroyMe : MonoBehaviour {
	
	public float time;
	
	// Use this for initialization
	void Start () {
		Destroy (gameObject,time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

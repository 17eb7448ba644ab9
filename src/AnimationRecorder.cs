using UnityEngine;

public class AnimationRecorder : MonoBehaviour
{
	public GameObject appleRe;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Copies appleRe's pose every frame, so this object follows it exactly.
		transform.position = appleRe.transform.position;
		transform.rotation = appleRe.transform.rotation;
	
	}
}

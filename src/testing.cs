/*
 * Switches between the camera on the object named "Camera" and the main camera on each mouse
 * click.
 */
using UnityEngine;

public class testing: MonoBehaviour {
	
	Camera cam2;
	Camera cam1;
	
	bool tst;
	
	
	void Start () {
		cam2 = GameObject.Find("Camera").camera;
		// Cached because Camera.main can return null once the main camera is disabled.
		cam1 = Camera.main;
		
		cam2.enabled = tst;
		Camera.main.enabled= !tst;
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			cam2.enabled = !tst;
			cam1.enabled = tst;
			tst = !tst;
		}
		
	}
}

/*
 * Flips the static flag downTrue on each left-click inside the GUI texture named downnew. Every
 * frame, it sets this object's texture to upnew or downnew to match the flag.
 */
using UnityEngine;
using System;

public class upDown : MonoBehaviour {

	public static bool downTrue;
	GUITexture down;

	public Texture2D upnew;
	public Texture2D downnew;

		void Start () {

	down = GameObject.Find ("downnew").guiTexture;

		}
	
	private void contr(){
		
			if (down.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				if (!downTrue) {
					downTrue = true;
				} else {
					downTrue = false;
				}
			}				
	}
		// Update is called once per frame
	void Update () {

			contr();

			if (downTrue) {
				transform.guiTexture.texture = upnew;
			} else {

				transform.guiTexture.texture = downnew;						
			}
	}



}

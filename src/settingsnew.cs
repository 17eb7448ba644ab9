/*
 * Slides the igm, home and soundoff GUI textures into place when the scene starts, and loads
 * "MenuPage" when home is clicked.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {
	GUITexture settingstitle;
	GUITexture igm;
	GUITexture home;
	GUITexture soundoff;

	// Use this for initialization
	void Start () {
	
		igm = GUIUtils.FindAndFit("igm");
		home = GUIUtils.FindAndFit("home");
		soundoff = GUIUtils.FindAndFit("soundoff");
		
		  // GUITexture positions are viewport fractions, so 0.43 puts igm 43% of the way across
		  // the screen.
		  iTween.MoveTo(igm.gameObject, iTween.Hash ("x", 0.43, "time", 0.2, "delay", 0));
		  iTween.MoveTo(home.gameObject, iTween.Hash ("x", 0.55f, "time", 0.1, "delay", 0.1));
		  iTween.MoveTo(soundoff.gameObject, iTween.Hash ("x", 0.8, "time", 0.1, "delay", 0.1));
		
	}
	
	// Update is called once per frame
	void Update () {
	
		ButtonEvent();
	}
	
	void ButtonEvent(){
		// The click must land inside home's screen rectangle on the frame the button goes down.
		if(home.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
			Application.LoadLevel("MenuPage");
	}
}

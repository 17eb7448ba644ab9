using UnityEngine;

public class lcnew : MonoBehaviour {
	
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture lcdummy;

	GUITexture lcbg;
	GUITexture lcboard;
	
	
		// Use this for initialization
		void Start () {

			// Looked up by object name, so renaming "lcdummy" or "lcbg" in the scene breaks these
			// lookups.
			lcdummy = GUIUtils.FindAndFit ("lcdummy");
			lcbg = GUIUtils.FindAndFit ("lcbg");
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}

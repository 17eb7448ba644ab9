/*
 * Drives the game-win screen. Start sizes and places the buttons, tweens them into view and adds
 * the run's Score to the stored total. It unlocks a further level where that applies and shows an
 * ad after 0.85 s. OnGUI draws the running total each frame, and Update polls for clicks on the
 * home and more buttons.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {

	private Vector3  homeGuiPos = new Vector3(1.0f, 0.15f, 3);
	private Vector3  moreGuiPos = new Vector3(1.0f, 0.15f, 3);
	private Vector3  boardGuiPos = new Vector3(0.31f, 0.2f, 1);
	private Color defaultColor = new Color (0.5f,0.5f,0.5f, 0.50f);
	private Color clickColor = new Color (0.15f,0.15f,0.15f, 0.416f);
	/// <summary>
	/// Reference size for GuiTextureSizer. For example, 104 px becomes about 152 px on a 2000
	/// px-wide screen.
	/// </summary>
	private float buildTexPageWidth = 1366;
	private float buildTexPageHeight = 768; 
	
	public GUITexture achGui, lidGui, moreGui, sharGui, homeGui2, boardGui;
	public GUISkin gskin;
	
	bool hideGui;
	GUITexture currentClickBtn;
	
	// Use this for initialization
	void Start () {
		
		ControlFontSize (gskin);
		
		GuiTextureSizer(homeGui2,104,104);
		GuiTextureSizer(moreGui,104,104);
		GuiTextureSizer(boardGui,724,496);	
		
		moreGui.transform.position = moreGuiPos;
		boardGui.transform.position = boardGuiPos;
		
		
		TweenPage ();
		
		// Runs once per load of this scene, so Score is added to TotalScore each time the scene
		// opens.
		PlayerPrefs.SetInt (gameEnum.TotalScore, PlayerPrefs.GetInt (gameEnum.TotalScore) + PlayerPrefs.GetInt ("Score"));
		
		Invoke("ShowAd",0.85f);
		
	}
	
	
	void ShowAd()
	{
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);	
		}
	}
	
	void TweenPage () {
		print ("LevelComplete");
		
		iTween.MoveTo(homeGui2.gameObject, iTween.Hash("x",0.40,"time", 0.1, "delay", 0.4,"easetype", "spring"));
		iTween.FadeTo(boardGui.gameObject, iTween.Hash("alpha",1,"time", 0.1, "delay", 0.2,"easetype", "spring"));
		iTween.MoveTo(moreGui.gameObject, iTween.Hash("x",0.68,"time", 0.1, "delay", 0.36,"easetype", "spring"));

		
		UnLockLevel ();
		
	}
	
	void UnLockLevel () {
		
		
		// The unlocked count rises only when the level just played is at or past the current
		// unlock count, so replaying an earlier level unlocks nothing. Classic mode never unlocks
		// levels.
		if (PlayerPrefs.GetInt ("Level") >= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) && !MenuPage.classicMode) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) + 1);
		}
	}
	
	// Update is called once per frame
	void Update () {		
		ButtonEvent();		
	}
	
	void OnGUI () {
		if(!hideGui){
			GUI.skin = gskin;
			// The label is placed at 62.5% across and 57.5% down the screen, using GUI coordinates
			// with the origin at the top left.
			GUI.Label (new Rect(Screen.width * 0.625f, Screen.height * 0.575f, Screen.width * 0.3f, Screen.height * 0.16f), "" + PlayerPrefs.GetInt (gameEnum.TotalScore));
			
		}
	}
	
	
	void ControlFontSize (GUISkin skin)
    {    
		// This is integer division, so a 1366 px-wide screen gives size 34.
		skin.label.fontSize = Screen.width / 40;
	}
	
	void ButtonEvent () {
		
	
		// Requires both the press this frame and the cursor over the button. Loading reads
		// levelName to decide which scene to open next.
		if (homeGui2.GetScreenRect().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			Loading.levelName = "MenuPage";
			Application.LoadLevel ("Loading");
		}
		
		if (moreGui.GetScreenRect().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			Application.OpenURL("market://search?q=pub:Sample Studios");
			Debug.Log ("More Game");
		}
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f,0f,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

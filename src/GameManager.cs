/*
 * Runs one play session. Awake publishes this instance and the help popup through static fields.
 * Start shows or parks the help popup, resets the fail flags and per-run PlayerPrefs counters, and
 * then sets up either the saved level or classic mode. In level mode, CheckLevelComplete compares
 * the AppleShooted count with appleToShoot and schedules the complete or win scene. In classic
 * mode, CheckDistance moves the player back and spawns a fresh apple. LevelFail shows the fail
 * object, sets both fail flags and freezes time two seconds later. Update polls mouse clicks each
 * frame.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
	
	public GameObject headApple;
	
	Vector3 intPos;
	Quaternion intRot;
	public int level;
	
	public GameObject[] lv;
	public GUITexture pauseGui;
	
	public GUITexture noOfArrow;
	
	GameObject apple;
	GUITexture NextLevel;
	GUIText Distance;
	GUIText DistanceAnim;
	/// <summary>
	/// The classic-mode distance shown to the player. It starts at 10 and grows by 5 each time
	/// CheckLevelComplete runs in classic mode.
	/// </summary>
	float disCount = 10;
	
	/// <summary>
	/// Set together with levelFailed. While it is true, clicks on the pause button are ignored.
	/// </summary>
	public static bool CheckLevelFail;
	
	
	Vector3 nextLevelposi = new Vector3(0.50f, 0.10f, 1);
	Font newfont;
	
	public GUITexture helppop, helpCloseBtn;
	
	public static GUITexture help;
	
	/// <summary>
	/// Reference size for GuiTextureSizer. Texture sizes in pixels are given against 1280x800 and
	/// scaled to the real screen.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
		
	public static GameManager obj;
	
	/// <summary>
	/// Number of apples to hit before the level counts as complete, set by LoadLevel or
	/// ClassicMode.
	/// </summary>
	private int appleToShoot;
	
	public GameObject levelFail;
	
	/// <summary>
	/// Static so CharacterCont can stop its animation loops once the level fails.
	/// </summary>
	public static bool levelFailed;
	
	public GameObject pauseObj;
	
	void Awake () {
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.INGAME_page);	
		}
		obj = this;
		help = helppop;
	}
	
	// Use this for initialization
	void Start () {
		
		helppop.transform.position = new Vector3(0.19f, 0.19f, 1.1f);
		helppop.pixelInset = new Rect(0f,0f,Screen.width*0.6f,Screen.height*0.6f);
		helppop.gameObject.SetActive(false);
		helpCloseBtn.transform.position = new Vector3(0.715f, 0.68f, 1.2f);
		helpCloseBtn.pixelInset = new Rect(0f,0f,Screen.width*0.05f,Screen.height*0.08f);
		helpCloseBtn.gameObject.SetActive(false);
		
		// The help popup appears only on level 1 of level mode. It freezes time and marks the game
		// paused, which also blocks the pause popup.
		if (!MenuPage.classicMode && PlayerPrefs.GetInt("Level")==1) 
		{
			helppop.gameObject.SetActive(true);
			helpCloseBtn.gameObject.SetActive(true);
			Time.timeScale = 0;
			GameController.gamePaused = true;
		}
		else
		{
			helppop.gameObject.transform.position = new Vector3(1000f,1000f,1000f);
			helpCloseBtn.gameObject.transform.position = new Vector3(1000f,1000f,1000f);
			// Destroys only the GUITexture component, not its GameObject.
			Destroy(noOfArrow);
		}
		
		// Static fields keep their values across scene loads, so both flags are cleared for every
		// new run.
		CheckLevelFail = false;
		levelFailed = false;
		
		
		PlayerPrefs.SetInt ("Score", 0);
		PlayerPrefs.SetInt ("AppleShooted", 0);
		PlayerPrefs.SetInt ("AppleHit", 0);

		// The head apple's starting pose is cached before play moves it, so LoadDuplApple can
		// spawn its copy there.
		intRot = headApple.transform.rotation;
		intPos = headApple.transform.position;
		
		if (!MenuPage.classicMode) 
		{
			DisableLevels ();
			LoadLevel ();
		} 
		else 
		{
			ClassicMode();
		}
				
	}
	
	public void arrowAnim()
	{
		if(PlayerPrefs.GetInt("Level")==1)
		{
			// 188x60 reference pixels become 282x90 on a 1920x1200 screen.
			GuiTextureSizer(noOfArrow,188,60);
			noOfArrow.transform.position = new Vector3(0.15f,0.9f,1);
			noOfArrow.gameObject.SetActive(true);
			StartCoroutine("TweenHelp");
		}
	}
	
	/// <summary>
	/// Each tween waits 1.2 s and then runs for 0.3 s. The yields space the three bounces out, and
	/// the arrow is destroyed 6.2 s after the start.
	/// </summary>
	IEnumerator TweenHelp()
	{
		iTween.MoveTo(noOfArrow.gameObject, iTween.Hash("x",0.11,"time",0.3,"delay",1.2,"easetype","bounce"));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo(noOfArrow.gameObject, iTween.Hash("x",0.15,"time",0.3,"delay",1.2,"easetype","bounce"));
		yield return new WaitForSeconds(2.2f);
		iTween.MoveTo(noOfArrow.gameObject, iTween.Hash("x",0.11,"time",0.3,"delay",1.2,"easetype","bounce"));
		yield return new WaitForSeconds(2.8f);
		Destroy(noOfArrow.gameObject);
	}
	
	void DisableLevels () {
		for(int i = 0; i< lv.Length; i++){
			lv[i].SetActive(false);
		}		
	}
	
	void ClassicMode () {
		
		appleToShoot =1;		
		// Gives classic mode a practically unlimited arrow count.
		GameController.totalArrows = 10000;
		NextLevel = GameObject.Find ("Nextlevel").guiTexture;
		GuiTextureSizer(NextLevel,295,82);
		
		Distance = GameObject.Find ("Distance").guiText;
		
		// The font sizes are 3% and 3.5% of screen width. At 1280 px these round up to 39 and 45.
		Distance.fontSize = Mathf.CeilToInt (Screen.width * 0.03f);
		DistanceAnim = GameObject.Find ("DistanceAnim").guiText;
		DistanceAnim.fontSize = Mathf.CeilToInt (Screen.width * 0.035f);
		// The x value of 1.5 parks the label off the right edge until CheckLevelComplete slides it
		// in.
		DistanceAnim.transform.position = new Vector3(1.5f, 0.67f, 1);
		
		
	}
	
	void LoadLevel () {
		// Level n enables lv[n-1], so lv needs at least 20 entries. A value outside 1..20 enables
		// nothing and leaves appleToShoot at 0.
		switch (PlayerPrefs.GetInt ("Level")) {
		case 1:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 1;
			break;
		case 2:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 3;
			break;
		case 3:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 3;
			break;
		case 4:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 4;
			break;
		case 5:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 5;
			break;
		case 6:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 6;
			break;
		case 7:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 5;
			break;
		case 8:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 6;
			break;
		case 9:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 7;
			break;
		case 10:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 4;
			break;	
		case 11:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 7;
			break;
		case 12:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 7;
			break;
		case 13:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 9;
			break;
		case 14:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 6;
			break;
		case 15:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 6;
			break;
		case 16:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 7;
			break;
		case 17:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 10;
			break;
		case 18:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 8;
			break;
		case 19:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 9;
			break;
		case 20:
			lv[PlayerPrefs.GetInt ("Level")-1].SetActive (true);
			appleToShoot = 10;
			break;
		}
	}
	
	void LoadApple () {
		headApple.SetActive (true);
	}
	
	/// <summary>
	/// Hides the original apple and spawns the headAppleD resource at the pose cached in Start.
	/// </summary>
	void LoadDuplApple () {
		headApple.SetActive (false);
		Instantiate (Resources.Load ("headAppleD"),intPos,intRot);
	}
	
	void LevelFailByTime () {
		print ("Levelfail...");
		Invoke ("LevelFail",1.5f);
	} 
	
	public void LevelFailByTimer () {
		beepcontrol.obj.stopBeepSound();
		print ("Timer level fail...");
		Invoke ("LevelFail",0.5f);
	}
	
	/// <summary>
	/// apple is assigned only in CheckDistance, so this has an effect only after a classic-mode
	/// round.
	/// </summary>
	public void removeapple () {
		if (apple) {
			apple.GetComponent<Rigidbody>().isKinematic=false;
			apple.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Invoke runs on scaled time. The ad call at 0.8 s therefore fires before TimerStop sets
	/// timeScale to 0 at 2 s.
	/// </summary>
	void LevelFail () {
		print ("Level fail .." + apple);
		levelFail.SetActive (true);
		
		CheckLevelFail = true;
		levelFailed = true;
		Invoke("TimerStop",2);
		Invoke("LevelFailAd",0.8f);	
		
		
	}
	
	void LevelFailAd()
	{
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
	}
	
	void TimerStop () {
		print (" time scale 0 ");
		Time.timeScale = 0;
		
	}
	
	void SecondSoundLF () {
		
		AudioSource.PlayClipAtPoint(Resources.Load("LEVELFAIL2") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position );
		
	}
	
	void SecondSoundLevelFail()
	{	
		Invoke ("SecondSoundLF",0.35f);
	}
	
	void CheckLevelComplete () {
		
		if (!MenuPage.classicMode) 
		{
			// For example, with appleToShoot 3 the third hit recorded in AppleShooted schedules
			// the next scene 2.5 s later.
			int appleshooted = PlayerPrefs.GetInt ("AppleShooted");
		
			print ("AppleShooted" + PlayerPrefs.GetInt ("AppleShooted"));
			
			if (appleshooted >= appleToShoot) {			
				
				PlayerPrefs.SetString("Win","Comp");
				PlayerPrefs.SetInt ("Score", GameController.score);
				
				// Finishing level 20 or higher leads to the game-win scene instead of the
				// level-complete scene.
				if(PlayerPrefs.GetInt ("Level") >= 20)
				{
					Invoke ("GameWin",2.5f);
				}
				else
				{
					Invoke ("LevelComplete", 2.5f);
				}
				
				
			}
		
		} 
		else 
		{
			iTween.MoveTo(NextLevel.gameObject, iTween.Hash("x",nextLevelposi.x,"time", 1));
			// Going from 10 to 15, the label reads "Next Distance:15F" as it slides to the centre.
			disCount+=5;
			DistanceAnim.text = "Next Distance:" + disCount + "F";
			iTween.MoveTo(DistanceAnim.gameObject, iTween.Hash("x",0.5,"time", 1));
		}
	}

	/// <summary>
	/// Slides the button and label back off screen and moves the player 10 local units further from
	/// the target along x. It then spawns a new apple under lv[0], updates the distance label and
	/// resets the camera. The label is re-parked after one second.
	/// </summary>
	void CheckDistance () {
		iTween.MoveTo(NextLevel.gameObject, iTween.Hash("x",1,"time", 1));
		iTween.MoveTo(DistanceAnim.gameObject, iTween.Hash("x",-1,"time", 0.5f));
		GameObject player = GameObject.Find ("Player");
		player.transform.localPosition = new Vector3 (player.transform.localPosition.x - 10,player.transform.localPosition.y,player.transform.localPosition.z);
		apple = Instantiate (Resources.Load ("headApple")) as GameObject;
		apple.transform.parent = lv [0].transform;
		apple.transform.localPosition = new Vector3 (0.750f, 7.30f, -0.370f);
		Distance.text = "Distance:" + disCount + "F";
		checkcamposi ();
		Invoke ("anim",1);
		
	}
	
	void anim()
	{
		DistanceAnim.transform.position = new Vector3(1.5f, 0.67f, 1);
	}
	
	void checkcamposi () {
		GameController.obj.resetCamera();
		print ("GOT >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
	} 
	
	void GameWin () {
		Application.LoadLevel ("GameWinPage");
	}
	
	void LevelComplete () {
		Application.LoadLevel ("LevelComplete");
	}
	
	// Update is called once per frame
	void Update () {
		ButtonEvent();
	}
	
	
	void ShowPausePopUp() {
		// Skipped while gamePaused is true, for example while the level-1 help popup is open.
		if(!GameController.gamePaused){
			pauseObj.SetActive(true);
			Time.timeScale = 0;
		}
	}
	
	void ButtonEvent () {
		
		
		if (Input.GetMouseButtonDown (0)) {
			// GetScreenRect and Input.mousePosition both use screen pixels with the origin at the
			// bottom left.
			if (pauseGui.GetScreenRect ().Contains (Input.mousePosition)) {
                if (!CheckLevelFail) {
					ShowPausePopUp();
				}
			}
		}
		
		if (MenuPage.classicMode) {
			// NextLevel is assigned only in ClassicMode, so this test also guards against its not
			// being set.
			if (NextLevel) {
			if (NextLevel.GetScreenRect ().Contains (Input.mousePosition) &&
				Input.GetMouseButtonDown (0)) {
				CheckDistance ();
			}
			}
		}
	}
	
	void ShowCamera () {
		
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Each reference size is scaled by screen/reference. For example, 295x82 on a 1920x1200
		// screen gives 442.5x123.
		guitextureName.pixelInset = new Rect(0f,0f,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

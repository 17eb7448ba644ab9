/*
 * Runs one level of a bow-and-arrow shooter. Start reads the level number from PlayerPrefs and
 * resets the shared static counters and flags. It then sets the arrow allowance and, in timer
 * mode, the time limit, and lays out the HUD using screen-relative sizes. Each unpaused frame,
 * Update runs aiming, reloading, arrow steering, the arrow-count label, the countdown and the
 * timer fail check, in that order. A press starts a drag that moves the aim object the camera
 * looks at, and a release fires a physics arrow only when the hand animator is ready. Most state
 * is static, so StatusCheck and GameManager share it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour
{
	private bool scroller;
	
	public GameObject mainAim;
	
	private Vector3 cameraPos=new Vector3(0,0,0);
	public static GameObject arrow;
	public static GameObject shootArrow;
	public static bool gamePaused = false;
	private GameObject targetObject;
	private Animator anim;
	public static GameObject bowArr;
	private Animator handAnim;
	/// <summary>
	/// Force magnitude applied along the normalized aim direction at release. Start never resets
	/// it, so each resetCamera call's +200 lasts for the rest of the run.
	/// </summary>
	public static int bowStrength = 4000;
	
	/// <summary>
	/// Arrows left. throwArrow decrements it when the next arrow is readied, not at release.
	/// Classic mode sets it to 100000.
	/// </summary>
	public static int totalArrows= 0;
	
	/// <summary>
	/// During a drag, init holds last frame's mouse position and diff the per-frame delta. temp is
	/// scratch space for restrictBoundaries.
	/// </summary>
	private Vector3  init= new Vector3(0,0,0), diff= new Vector3(0,0,0), temp= new Vector3(0,0,0);
	
	/// <summary>
	/// Seconds allowed in timer mode. Start only assigns it in timer mode, so otherwise it keeps
	/// whatever the static last held.
	/// </summary>
	public static int time_to_complete = 0;
	
	private bool arrowReady = true;
	
	/// <summary>
	/// Arrows fired so far. PointArrowDirection trims it to the newest one.
	/// </summary>
	public static List<GameObject> Arrows = new List<GameObject>(10);
	
	/// <summary>
	/// Frames to wait after a shot before the next arrow is readied. Release sets 150, and any new
	/// press sets 0, so a tap skips the wait.
	/// </summary>
	public static int nextCounter=150;
	
	public static bool releasedArrow = false;
	
	/// <summary>
	/// timer holds whole elapsed seconds, startTime the last Time.time snapshot, and revtime the
	/// seconds left, clamped at 0.
	/// </summary>
	public static int timer = 0;
	public static int startTime = 0;
	public static int revtime = 0;
	
	/// <summary>
	/// Hit counts that StatusCheck compares with each level's goal. Start resets them.
	/// </summary>
	public static int num_targets = 0;
	public static int num_jars = 0;
	public static int num_targets_score = 0;
	
	public static int currentLevel;

	/// <summary>
	/// Hash of the animator state that must be playing for a release to fire.
	/// </summary>
	private int readyArrowHash;
	
	public static bool LEVELCOMPLETE = false;
	public static bool LEVELFAIL = false;
	public static bool bonuslevel = false;
	
	private GUITexture pauseButton;
	private GUITexture pauseScreenBg;
	
	private GUITexture arrowcountimg;
	
	private GUITexture timebackground;
	
	private GUIText timertext;
	
	private GUIText arrowcount;
	

	//---------------
	
	private GUITexture closebtn,homebtn,resetbtn,moregamesbtn,blackbg;
	
	private int levelno;
	
	public static int leveltoload = 1;
	
	public static int totalscore = 0, bonusscore = 0;
	public static int moneyavailable = 0;
	
	public static int coinsearned = 0;

	//-----------------
	private Vector3 finalpos;

	public static int score;
	
	public static bool helprun=false;

	private int handdownHash;
	
	private GUITexture helppopup;
	private bool nextpop;
	
	private soundcontroller sc;
	public soundcontrollerBG  bgs;
	
	public static bool mute;
	
	public Transform LookAts;
	public float valSign;
	private Vector3 pos;
	//---------------------------
	public Vector3 mAxval;
	public static GameController obj;
	
	private GameObject nextBtn;
	
	//----------------------------
	#region PlayerDragPart 
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private Vector2 checkPressPos;
	private int count=0;
	#endregion	
	//----------------------------
	
	public float MaxY; 

	/// <summary>
	/// Set by CheckLevelFail. Once true, directionController stops all aiming and firing.
	/// </summary>
	private bool levelFail;

	void Start ()
	{
		
		
		// In classic mode, bow 0 is replaced by bow 1, and bow 1 is stored as unlocked.
		if (BowSwitcher.currentBow == 0 && MenuPage.classicMode) {
			
			BowSwitcher.currentBow = 1;
			PlayerPrefs.SetString(gameEnum.Bow1UnLocked,"true");
		}
			
		obj=this;
		sc=GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		bgs=GameObject.Find("soundbg").GetComponent<soundcontrollerBG>();
		
		// Start position of LookAts. RestrictBound clamps around it.
		pos=LookAts.transform.position;
		
		bonusscore = 0;
		score = 0;
		coinsearned=0;
		bonuslevel = false;
		startTime = 0;
		timer = 0;
		// A missing "Level" key reads as 0.
		currentLevel = PlayerPrefs.GetInt("Level");
		
		levelno = currentLevel;
		leveltoload = levelno;
		
		
		//BGSound
		bgs.playBGSound();
		
		gamePaused = false;
		LEVELCOMPLETE = false;
		LEVELFAIL = false;
		num_targets = 0;
		num_targets_score = 0;
		num_jars = 0;
		
		
		// Sets the arrow allowance and timer-mode limit per level. A level outside 1–20 matches no
		// case and keeps the previous totalArrows and time_to_complete.
		switch (PlayerPrefs.GetInt("Level"))
		{
		case 1:
			totalArrows = 3;
			if (MenuPage.timerModeBool) {
					time_to_complete=30;
			}
			break;
			
		case 2:
			totalArrows = 5;
				if (MenuPage.timerModeBool) {
					time_to_complete=40;
				}
				
			break;
		case 3:
			totalArrows = 6;
			if (MenuPage.timerModeBool) {
					time_to_complete=50;
			}
			
			break;
		case 4:
			totalArrows = 6;
			if (MenuPage.timerModeBool) {
					time_to_complete=60;
			}
			
			
			break;
		case 5:
			totalArrows = 8;
			if (MenuPage.timerModeBool) {
					time_to_complete=80;				
			}
			
			
			break;
		case 6:
			totalArrows = 9;
			if (MenuPage.timerModeBool) {
					time_to_complete=90;			
			}
			
			
			break;
		case 7:
			totalArrows = 10;
			if (MenuPage.timerModeBool) {
					time_to_complete=85;
			}
			
			
			break;
		case 8:
			totalArrows = 9;
			if (MenuPage.timerModeBool) {
					time_to_complete=90;				
			}
			
			
			break;
		case 9:
			totalArrows = 9;
			if (MenuPage.timerModeBool) {
					time_to_complete=90;
			}
			
			
			break;
		case 10:
			totalArrows = 10;
			if (MenuPage.timerModeBool) {
					time_to_complete=100;
			}
			
			break;
			
			
		case 11:
			totalArrows = 14;
			if (MenuPage.timerModeBool) {
					time_to_complete=110;
			}
			
			break;
			
		case 12:
			totalArrows = 12;
			if (MenuPage.timerModeBool) {
					time_to_complete=110;
			}
			
			break;
			
		case 13:
			totalArrows = 17;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
			
		case 14:
			totalArrows = 13;
			if (MenuPage.timerModeBool) {
					time_to_complete=110;
			}
			
			break;
			
		case 15:
			totalArrows = 14;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
			
		case 16:
			totalArrows = 13;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
			
			
		case 17:
			totalArrows = 15;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
			
		case 18:
			totalArrows = 14;
			if (MenuPage.timerModeBool) {
					time_to_complete=110;
			}
			
			break;
			
		case 19:
			totalArrows = 13;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
			
		case 20:
			totalArrows = 16;
			if (MenuPage.timerModeBool) {
					time_to_complete=120;
			}
			
			break;
		}//end of switch
		
		if (MenuPage.classicMode) {
			
			totalArrows = 100000;
		}
		
		// The short wait moves the bow switch out of Start onto a later frame.
		StartCoroutine("bowswitcher");
		
		// displayTime counts elapsed seconds from this snapshot.
		startTime = (int)Time.time;

		Input.multiTouchEnabled = false;
		
		// finalpos is where the aim object eases toward. Dragging moves finalpos, not the aim
		// directly.
		finalpos = mainAim.transform.position;
		arrow = GameObject.Find("arr");
		targetObject = GameObject.Find("targetPoint");
		cameraPos = Camera.main.transform.position;
		bowArr = GameObject.Find("bowarrow1");
		handAnim = bowArr.GetComponent<Animator>();
		
		// The names include the layer path because they are compared with nameHash, which is built
		// from the full path.
		readyArrowHash = Animator.StringToHash("Base Layer.bowShaking");
		handdownHash = Animator.StringToHash("Base Layer.handDownAnim");
		
		pauseButton = GameObject.Find("PauseButton").guiTexture;
		// Sizes are fractions of screen width and positions are viewport coordinates from 0 to 1.
		// For example, 1280 pixels wide gives an 83.2-pixel square button.
		pauseButton.pixelInset = new Rect(0,0,Screen.width * 0.065f,Screen.width * 0.065f);
		pauseButton.transform.position = new Vector3(0.91f,0.88f,0.0f);
		
		timebackground = GameObject.Find("timebg").guiTexture;
		timebackground.pixelInset = new Rect(0,0,Screen.width * 0.11f,Screen.width * 0.045f);
		timebackground.transform.position = new Vector3(0.44f,0.91f,-1);
		
		timertext = GameObject.Find("TimerText").guiText;
		timertext.transform.position = new Vector3(0.465f,0.92f,-0.0f);	
		// Font size is 4% of screen height, rounded up: 720 pixels tall gives 28.8, which becomes
		// 29.
		timertext.fontSize = Mathf.CeilToInt(Screen.height * 0.040f);	
		
		arrowcountimg = GameObject.Find("arrowcountimg").guiTexture;
		arrowcountimg.pixelInset = new Rect(0,0,Screen.width * 0.15f,Screen.width * 0.075f);
		arrowcountimg.transform.position = new Vector3(0.01f,0.875f,-1);
		
		arrowcount = GameObject.Find("arrowcount").guiText;
		arrowcount.transform.position = new Vector3(0.07f,0.94f,0.5f);	
		arrowcount.fontSize = Mathf.CeilToInt(Screen.height * 0.040f);	
		arrowcount.text=totalArrows.ToString();		
		
		
		if (bonuslevel)
		{
			Camera.main.transform.LookAt(mainAim.transform);
			gamePaused = true;
		}
		
		// Level 1 outside classic mode starts paused until the help has run once; every other level is unpaused here,
		// which also overrides the bonuslevel branch above since bonuslevel was just set false.
		if (!MenuPage.classicMode && currentLevel == 1 && helprun == false)
		{
			Camera.main.transform.LookAt(mainAim.transform);
			gamePaused = true;
		}
		else
		{
			gamePaused = false;
		}
		// nextBtn stays null when the scene has no such object. directionController reads its
		// position on release in classic mode, so classic-mode scenes need it.
		if (GameObject.Find("Nextlevel"))
		{
			nextBtn=GameObject.Find("Nextlevel");
			Debug.Log ("FindNextButton");
		}
		if (MenuPage.timerModeBool) {
			timebackground.transform.position = new Vector3(0.44f,0.91f,-1);
			timertext.transform.position = new Vector3(0.465f,0.92f,-0.0f);		
		}
		
		// The countdown HUD is visible only in timer mode.
		if (MenuPage.timerModeBool) {
			timebackground.gameObject.SetActive(true);
			timertext.gameObject.SetActive(true);
		}else{
				timebackground.gameObject.SetActive(false);
				timertext.gameObject.SetActive(false);
		}
		
		
		
	}//end of start function
	
	/// <summary>
	/// Re-syncs the aim target and the saved camera position to where they are now. throwArrow
	/// later returns the camera to that position.
	/// </summary>
	public void resetCamera () 
	{
		finalpos = mainAim.transform.position;
		cameraPos = Camera.main.transform.position;
		bowStrength += 200;
	}
	
	IEnumerator bowswitcher() {
			yield return new WaitForSeconds(0.01f);
				BowSwitcher.bows.switchTo(BowSwitcher.currentBow);
	}
	
	void Update()
	{
		// The 0.3 slow-motion scale after a shot still passes this check. directionController runs
		// before throwArrow, so a press that zeroes nextCounter reloads in the same frame.
		if (!gamePaused && Time.timeScale > 0.0f)
		{
			
			directionController();
			throwArrow();
			PointArrowDirection();
			arrowcount.text=totalArrows.ToString();
			
			
			if (MenuPage.timerModeBool) {
					displayTime();
			}
			
			checklevelfail();
		}//end of if pause
	}//end of update
	
	/// <summary>
	/// In timer mode a countdown at zero sends LevelFail once, unless the level is completed.
	/// </summary>
	void checklevelfail()
	{
		
		// revtime is refreshed by displayTime, which Update calls just before this.
		if (MenuPage.timerModeBool && !bonuslevel && LEVELCOMPLETE == false && revtime <= 0 && !GameManager.CheckLevelFail)
		{

				GameObject.Find("GameManager").SendMessage("LevelFail");
				sc.levelfailsoundd();
				bgs.StopBGSound();
		}		
		
		// A bonus level finishes here. Clearing LEVELCOMPLETE makes the sounds play once.
		if (bonuslevel == true && LEVELCOMPLETE == true)
		{
			LEVELCOMPLETE = false;
			sc.levelcompletesoundd();
			bgs.StopBGSound();
			beepcontrol.obj.stopBeepSound();
		}
	}
	
	/// <summary>
	/// Moves LookAts with mouse motion beyond ±0.1 axis units, but only after the pointer is 5
	/// pixels past the start point. count records that start point and is cleared on button
	/// release. Rightward motion scales the position itself by 1.2, measured from the world origin.
	/// </summary>
	void  ScrollMe(){
		if(arrowReady && Time.timeScale > 0.0f)
		{
			
			
			
			if (Input.GetAxis("Mouse X") >0.1f || Input.GetAxis("Mouse X") <-0.1f)
			{	
				
				firstPressPos=new Vector2((Input.mousePosition.x),(Input.mousePosition.y));
			
				if(count==0)
				{
					checkPressPos=firstPressPos;
					count=1;
				}
	
				if (firstPressPos.x >= checkPressPos.x + 5 && Input.GetAxis("Mouse X") >0.1f)
				{
					LookAts.transform.position*=1.2f;
				}
	
				if(firstPressPos.x <= checkPressPos.x - 5 && Input.GetAxis("Mouse X") <-0.1f)
				{
					LookAts.Translate(Vector3.forward*0.2f);
				}
			}
			if(Input.GetAxis("Mouse Y") >0.1f || Input.GetAxis("Mouse Y") <-0.1f)
			{	
				if (firstPressPos.y >= checkPressPos.y + 5 && Input.GetAxis("Mouse Y") >0.1f)
				{
					LookAts.Translate(Vector3.up*0.2f);
				}
	
				if(firstPressPos.y <= checkPressPos.y - 5 && Input.GetAxis("Mouse Y") <-0.1f)
				{
					LookAts.Translate(Vector3.up*-0.3f);
				}
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				count=0;
			}
		}
	}  //end of scrollme
	
	
	/// <summary>
	/// Keeps LookAts within 20 units of its start on z. Whenever a clamp applies, x snaps back to
	/// the start. For example, start z 10 and current z 35 become z 30.
	/// </summary>
	void RestrictBound()
	{
		if(LookAts.transform.position.z > pos.z+20)
		{
			LookAts.transform.position=new Vector3(pos.x,LookAts.transform.position.y,pos.z+20);			
		}
		
		if(LookAts.transform.position.z < pos.z-20)
		{
			LookAts.transform.position=new Vector3(pos.x,LookAts.transform.position.y,pos.z-20);			
		}
	}
	
	/// <summary>
	/// Invoke uses scaled time, so at scale 0.3 the 0.4-second delay after a shot takes about 1.33
	/// real seconds.
	/// </summary>
	void timeScalenew()
	{
		Time.timeScale = 1f;
	}
	
	void directionController()
	{
		
		if(Input.GetMouseButtonDown(0))
		{
				// A press while the hand-down animation plays zeroes the reload countdown, so
				// throwArrow readies the next arrow this frame.
				if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash ==  handdownHash)
				{
					nextCounter = 0;
				}
			
		}
		
		if(arrowReady && !levelFail)
		{
			
			if(Input.GetMouseButtonDown(0))
			{
				
				Debug.Log ("Clicked");
					// Presses on the pause button never start a draw.
					if (!pauseButton.GetScreenRect().Contains(Input.mousePosition))
					{
							if(LEVELCOMPLETE == false && LEVELFAIL == false)
							{
									scroller = true;
									init=Input.mousePosition;
									handAnim.SetBool("handUp", true);
									handAnim.SetBool("wrongShoot",false);
									
									sc.bowpull(); //bow pull sound .....
								
									if (nextCounter > 0) {
									nextCounter = 0;
									}
									
							}
					}
			}
			
			// In classic mode, a release only counts while the Nextlevel object sits beyond 0.8 on
			// x.
			if ((Input.GetMouseButtonUp(0) && !MenuPage.classicMode) || Input.GetMouseButtonUp(0) && MenuPage.classicMode &&  nextBtn.transform.position.x > 0.8f)
			{
				
				Debug.Log ("Release");
				scroller = false;
				finalpos = mainAim.transform.position;
				
				// Only the ready animation state fires. A release too early plays wrongShoot
				// instead and keeps the arrow.
				if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == readyArrowHash)
				{
					arrow.SetActive(false);
					
					// Normalizing makes bowStrength the whole force: 4000 by default, along the
					// line from the held arrow to targetPoint.
					Vector3 direction = targetObject.transform.position - arrow.transform.position;
			  		direction.Normalize();
					
					// The instance is named "arr(Clone)". CheckLevelFail and GarbageCollision find
					// it by that name.
					shootArrow = Instantiate(Resources.Load("arr")) as GameObject;
										
					Invoke ("CheckLevelFail", 1.5f);
					
					Time.timeScale = 0.3f;
										
					shootArrow.rigidbody.isKinematic = false;
					shootArrow.transform.position = arrow.transform.position;
					shootArrow.transform.rotation = arrow.transform.rotation;
					
					shootArrow.rigidbody.AddForce(direction * bowStrength);
					
					// Once added, the previous arrow is destroyed by PointArrowDirection on the
					// next frame.
					Arrows.Add(shootArrow);
					arrowReady = false;
					nextCounter = 150;
					releasedArrow = true;
					
					
					
					handAnim.SetBool("handUp", false);
					handAnim.SetBool("handDown", true);
					handAnim.SetBool("makeReady",false);
					
					sc.bowreleasee();	//..... bowrelease sound......
					
					Invoke ("timeScalenew", 0.4f);
				}
				else
				{
					handAnim.SetBool("wrongShoot",true);
					handAnim.SetBool("handUp",false);
					handAnim.SetBool("handDown",false);	
					
					soundcontroller.bowBool = true;
					
				}
			}
			
			if(scroller)
			{
					// Each frame's mouse movement times 0.005 moves the target's y and z, with
					// valSign setting the horizontal sign. For example, 100 pixels right with
					// valSign 1 gives z +0.5.
					diff = Input.mousePosition - init;
					init =  Input.mousePosition;			
				
					finalpos += new Vector3(
					                        0,
					                        diff.y * 0.005f,
					                        diff.x * 0.005f * valSign);
			}								
			
			// Closes 10% of the remaining gap each frame. A gap of 1 shrinks to about 0.35 after
			// 10 frames, so the speed depends on frame rate.
			mainAim.transform.position += (finalpos - mainAim.transform.position)*0.1f;
			Camera.main.transform.LookAt(mainAim.transform);
		}//end of if arrowready
	}
	
	// Check LevelFail or Not -----
	
	void CheckLevelFail(){
		
		// Runs 1.5 scaled seconds after a shot and removes one remaining clone found by name.
		if(GameObject.Find("arr(Clone)")){
			
			Destroy(GameObject.Find("arr(Clone)"));
			Debug.Log ("Check LevelFail");
		}
	
		if (MenuPage.timerModeBool == false) {
		print ("................" + totalArrows);
		
			// One left here means the arrow just fired was the last counted one; once a tap has
			// readied the next arrow, the count no longer holds the fired one and none must be left.
			if(totalArrows <= (arrowReady ? 0 : 1)){
				print ("arrows... : " );
				levelFail = true;
			}
		
		}//end of if
		
		// In timer mode, the same arrow check applies. Running out of time is handled separately
		// by checklevelfail.
		if (MenuPage.timerModeBool == true && totalArrows <= (arrowReady ? 0 : 1)) {
			levelFail = true;
		}
		
		// A level completed before this check is not failed.
		if (levelFail && !LEVELCOMPLETE)  {
			//if level fail
			
			sc.levelfailsoundd();
			bgs.StopBGSound();
			
			// The delay lets the fail sound start before GameManager shows the result.
			Invoke("lf",1.5f);
	
		}//end of if
		
	}
	
	/// <summary>
	/// SendMessage calls every method named LevelFail on the GameManager object's scripts.
	/// </summary>
	void lf () {
		
			GameObject.Find("GameManager").SendMessage("LevelFail");
	}
	
	
	//to control the raw of arrows -----------
	void restrictBoundaries(int left, int right, int top, int bottm)
	{
		temp.x = mainAim.transform.position.x;
		temp.y = mainAim.transform.position.y;
		temp.z = mainAim.transform.position.z;
		
		// Each side that clamps also resets finalpos to the aim's current position, which stops
		// the easing in directionController.
		if (temp.x < mainAim.transform.position.x + left)
		{
			temp.x = mainAim.transform.position.x + left;
			finalpos = mainAim.transform.position;
		}
		
		if (temp.x > mainAim.transform.position.x + right)
		{
			temp.x = mainAim.transform.position.x + right;
			finalpos = mainAim.transform.position;
		}
		
		if (temp.y > mainAim.transform.position.y + top)
		{
			temp.y = mainAim.transform.position.y + top;
			finalpos = mainAim.transform.position;
		}
		
		if (temp.y < mainAim.transform.position.y + bottm)
		{
			temp.y = mainAim.transform.position.y + bottm;
			finalpos = mainAim.transform.position;
		}
		
		mainAim.transform.position = temp;
		
	}//end of restrict boundaries
	
	void PointArrowDirection()
	{
		for(int i=0; i < Arrows.Count; i++)
		{
				if (Arrows[i] != null && Arrows[i].rigidbody != null){
			     // Each frame, turns the arrow's nose a deltaTime fraction toward its velocity,
			     // about 0.017 at 60 fps, so it follows the arc gradually. The null checks skip
			     // destroyed arrows and those whose rigidbody GarbageCollision removed.
			     Arrows[i].transform.forward = Vector3.Slerp(Arrows[i].transform.forward, Arrows[i].rigidbody.velocity.normalized, Time.deltaTime);
			     }
			
		}//end of for loop
		
		// Keeps only the newest arrow by removing one old arrow per frame.
		if(Arrows.Count > 1)
		{
		    GameObject oldest = Arrows[0]; 
		    Arrows.RemoveAt(0);
		    DestroyObject(oldest);
		}
	}//end of point arrow direction
	
	void throwArrow()
	{
		
		// With no arrows left, no reload happens.
		if(!arrowReady && totalArrows > 0)
		{
			Debug.Log ("Throwing Arrow");
			nextCounter--;
			// 150 frames is about 2.5 seconds at 60 fps. The count is per frame, so slow motion
			// does not stretch it.
			if(nextCounter <= 0)
			{
					arrow.SetActive(true);
					arrowReady = true;
					releasedArrow = false;
					Camera.main.transform.position = cameraPos;
					Camera.main.transform.LookAt(mainAim.transform);
					shootArrow = null;
					
					handAnim.SetBool("makeReady",true);
					handAnim.SetBool("handDown", false);
					
					// The count drops when the next arrow is readied. CheckLevelFail relies on
					// this timing.
					totalArrows -= 1;
					
					//levelcompletecheck
					
					if(bonuslevel == false)
					{
							if (LEVELCOMPLETE == true) {
								sc.levelcompletesoundd();	//......level complete sound.....
								bgs.StopBGSound();
								beepcontrol.obj.stopBeepSound();
							}
					}
			}
		}
	}//end of throwArrow
	
	

	void displayTime()
	{
		
		if (timertext != null)
		{
			// Both values are truncated, so only whole-second steps add up. For example, startTime
			// 12 and Time.time 13.4 add 1 and store 13. Scaled time makes slow motion slow the
			// countdown.
			timer += (int)Time.time - startTime;
			startTime = (int)Time.time;
						
			revtime = time_to_complete - timer;
			
			if (revtime < 0)
				revtime = 0;	
			
			  // Shows minutes and seconds: 75 seconds displays as "01:15".
			  timertext.text = string.Format("{0:00}:{1:00}",revtime/60,revtime%60);
		}
		
		arrowcount.text=totalArrows.ToString();
	}
	
	void showPauseScreen()
	{
		// Silences audio. Setting gamePaused makes Update skip all gameplay until hidePauseScreen
		// runs.
		AudioListener.volume=0;
		
		pauseScreenBg.enabled = true;
		
		gamePaused = true;
		
		pauseButton.enabled = false;
		
			homebtn.enabled = true;
			homebtn.transform.position = new Vector3(0.29f,0.35f,3.0f);
		
			resetbtn.enabled = true;
		
			moregamesbtn.enabled = true;
			
			closebtn.enabled = true;
			
			Color temp = blackbg.guiTexture.color;
			temp.a = 0.5f;
			blackbg.guiTexture.color = temp;
	}
	
	void hidePauseScreen()
	{
		pauseScreenBg.enabled = false;
		
		gamePaused = false;
		
		pauseButton.enabled = true;
		
		// Resetting the snapshot keeps the paused time out of the countdown.
		startTime = (int)Time.time;
		
		homebtn.enabled = false;
		
		resetbtn.enabled = false;
		
		moregamesbtn.enabled = false;
		
		closebtn.enabled = false;
		
		Color temp = blackbg.guiTexture.color;
		temp.a = 0f;
		blackbg.guiTexture.color = temp;
		
		// Restores volume according to the static mute flag.
		if(mute == true)
		{
			AudioListener.volume=0;
		}
		
		else
		{
			AudioListener.volume = 1;
		}
	}
	
	
}//end of gamecontroller

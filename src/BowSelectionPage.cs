/*
 * Runs a bow selection screen. On each left mouse press it casts a ray from the main camera and
 * acts on the name of the hit object: it scrolls the bow strip, goes home, buys a bow or starts
 * play with a chosen bow. Unlock flags and the spendable total live in PlayerPrefs, and Start
 * rebuilds the buttons from them. A purchase takes the price from the static Money, saves the new
 * total and swaps that bow's lock, price and buy objects for its play button. Play sets
 * Loading.levelName and BowSwitcher.currentBow and loads the Loading scene.
 */
using UnityEngine;

public class BowSelectionPage : MonoBehaviour
{

	public GameObject AllBows;
	/// <summary>
	/// World units the strip moves per arrow step; the target x is usually lvlClickCount times
	/// this.
	/// </summary>
	int increase=12;
	int totallevels=20;
	public GameObject leftArrow, rightArrow;
	public static int bowsNumber=1;
	/// <summary>
	/// Price by bow number minus one; bow 1 costs nothing and has no buy case.
	/// </summary>
	int[] BowCost = {0,25000,50000,75000,100000};
	Ray ray = new Ray();
	public static int Money=0;
	RaycastHit hit = new RaycastHit();
	/// <summary>
	/// Static, so it keeps its values across scene loads; index 0 starts unlocked.
	/// </summary>
	public static bool[] UnLockBows = {true,false,false,false,false};
	public GameObject buyBtn2,buyBtn3,buyBtn4,buyBtn5;
	public GameObject lock2,lock3,lock4,lock5;
	public GameObject cost2,cost3,cost4,cost5;
	public GameObject playBtn1,playBtn2,playBtn3,playBtn4,playBtn5;
	GUIText moneyTxt;
	/// <summary>
	/// Scroll position: right arrow subtracts one, left arrow adds one, starting from 0.
	/// </summary>
	int lvlClickCount;

	void Awake ()
	{
	}

	void Start ()
	{
		bowsNumber = 1;
		leftArrow.SetActive (false);
		// The spendable total is the stored TotalScore, read once here and kept in Money.
		Money = PlayerPrefs.GetInt (gameEnum.TotalScore);
		moneyTxt = GameObject.Find ("TotalMoney").guiText;
		// Scales the text with screen width, e.g. 1280 pixels wide gives size 36.
		moneyTxt.fontSize = Screen.width / 35;
		moneyTxt.text = "" + Money;

		playBtn2.SetActive (false);
		playBtn3.SetActive (false);
		playBtn4.SetActive (false);
		playBtn5.SetActive (false);

		// Absent flags are written as "false" because each buy case needs the stored string to
		// equal "false". An absent key reads back as an empty string, which would send every
		// purchase to the store.
		if (!PlayerPrefs.HasKey (gameEnum.Bow2UnLocked)) {
			PlayerPrefs.SetString (gameEnum.Bow2UnLocked, "false");
		}
		if (!PlayerPrefs.HasKey (gameEnum.Bow3UnLocked)) {
			PlayerPrefs.SetString (gameEnum.Bow3UnLocked, "false");
		}
		if (!PlayerPrefs.HasKey (gameEnum.Bow4UnLocked)) {
			PlayerPrefs.SetString (gameEnum.Bow4UnLocked, "false");
		}
		if (!PlayerPrefs.HasKey (gameEnum.Bow5UnLocked)) {
			PlayerPrefs.SetString (gameEnum.Bow5UnLocked, "false");
		}

		if (PlayerPrefs.GetString (gameEnum.Bow1UnLocked) == "true") {
			UnLockBows [0] = true;
		}


		// An unlocked bow shows only its play button.
		if (PlayerPrefs.GetString (gameEnum.Bow2UnLocked) == "true") {
			buyBtn2.SetActive (false);
			lock2.SetActive (false);
			cost2.SetActive (false);
			playBtn2.SetActive (true);
		}
		if (PlayerPrefs.GetString (gameEnum.Bow3UnLocked) == "true") {
			buyBtn3.SetActive (false);
			lock3.SetActive (false);
			cost3.SetActive (false);
			playBtn3.SetActive (true);
		}
		if (PlayerPrefs.GetString (gameEnum.Bow4UnLocked) == "true") {
			buyBtn4.SetActive (false);
			lock4.SetActive (false);
			cost4.SetActive (false);
			playBtn4.SetActive (true);
		}
		if (PlayerPrefs.GetString (gameEnum.Bow5UnLocked) == "true") {
			buyBtn5.SetActive (false);
			lock5.SetActive (false);
			cost5.SetActive (false);
			playBtn5.SetActive (true);
		}
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0))
			ClickEvents (Input.mousePosition);
	}

	void ClickEvents (Vector2 pos)
	{
		// The ray uses the mouse position at the time of the call.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			switch (hit.transform.name) {
			case "LeftArrow": 
				PrevBtnFunction ();
				break; 
			case "RightArrow": 
				NextBtnFunction ();
				break;
			case "Bow_HomeBtn":
				Application.LoadLevel ("MenuPage");
				break;

			case "PlayBtn1":
				// Bow 1 needs no unlock check, and choosing it also stores its flag as "true".
				PlayerPrefs.SetString(gameEnum.Bow1UnLocked,"true");
				UnLockBows[0] = true;
				Loading.levelName = "InGame";
				Application.LoadLevel ("Loading");
				BowSwitcher.currentBow=1;
				break;

			case "PlayBtn2":
				if (PlayerPrefs.GetString (gameEnum.Bow2UnLocked) == "true") {
					UnLockBows [1] = true;
					Loading.levelName = "InGame";
					Application.LoadLevel ("Loading");
					BowSwitcher.currentBow=2;
				}
				break;

			case "PlayBtn3":
				if (PlayerPrefs.GetString (gameEnum.Bow3UnLocked) == "true") {
					UnLockBows [2] = true;
					Loading.levelName = "InGame";
					Application.LoadLevel ("Loading");
					BowSwitcher.currentBow=3;
				}
				break;
			case "PlayBtn4":
				if (PlayerPrefs.GetString (gameEnum.Bow4UnLocked) == "true") {
					UnLockBows [3] = true;
					Loading.levelName = "InGame";
					Application.LoadLevel ("Loading");
					BowSwitcher.currentBow=4;
				}
				break;

			case "PlayBtn5":
				if (PlayerPrefs.GetString (gameEnum.Bow5UnLocked) == "true") {
					UnLockBows [4] = true;
					Loading.levelName = "InGame";
					Application.LoadLevel ("Loading");
					BowSwitcher.currentBow=5;
				}
				break;
				
			case "BuyBtn2":
				// The purchase happens only when Money covers the price and the flag still reads
				// "false". In any other case, short funds included, the player goes to StorePage
				// through the Loading scene.
				if (Money >= BowCost [1] && PlayerPrefs.GetString (gameEnum.Bow2UnLocked) == "false") {
					Money -= BowCost [1];
					UnLockBows [1] = true;
					PlayerPrefs.SetString (gameEnum.Bow2UnLocked, "true");
					// The lowered total is saved and read back so Money and the stored score
					// match, e.g. 60000 − 25000 = 35000.
					PlayerPrefs.SetInt (gameEnum.TotalScore, Money);
					Money = PlayerPrefs.GetInt (gameEnum.TotalScore);
					moneyTxt.text = Money.ToString ();
					buyBtn2.SetActive (false);
					lock2.SetActive (false);
					cost2.SetActive (false);
					playBtn2.SetActive (true);
					print ("Bow2.....");
				} else {
					Loading.levelName="StorePage";
					Application.LoadLevel("Loading");
				}
				break;
			case "BuyBtn3":
				if (Money >= BowCost [2] && PlayerPrefs.GetString (gameEnum.Bow3UnLocked) == "false") {
					Money -= BowCost [2];
					UnLockBows [2] = true;
					PlayerPrefs.SetString (gameEnum.Bow3UnLocked, "true");
					PlayerPrefs.SetInt (gameEnum.TotalScore, Money);
					Money = PlayerPrefs.GetInt (gameEnum.TotalScore);
					moneyTxt.text = Money.ToString ();
					buyBtn3.SetActive (false);
					lock3.SetActive (false);
					cost3.SetActive (false);
					playBtn3.SetActive (true);				
				} else {
					Loading.levelName="StorePage";
					Application.LoadLevel("Loading");
				}
				break;
			case "BuyBtn4":
				print ("buyBtn4.........");
				if (Money >= BowCost [3] && PlayerPrefs.GetString (gameEnum.Bow4UnLocked) == "false") {
					Money -= BowCost [3];
					UnLockBows [3] = true;
					PlayerPrefs.SetString (gameEnum.Bow4UnLocked, "true");
					PlayerPrefs.SetInt (gameEnum.TotalScore, Money);
					Money = PlayerPrefs.GetInt (gameEnum.TotalScore);
					moneyTxt.text = Money.ToString ();
					buyBtn4.SetActive (false);
					lock4.SetActive (false);
					cost4.SetActive (false);
					playBtn4.SetActive (true);		
				} else {
					Loading.levelName="StorePage";
					Application.LoadLevel("Loading");
				}
				break;
			case "BuyBtn5":
				print ("buyBtn5.........");
				if (Money >= BowCost [4] && PlayerPrefs.GetString (gameEnum.Bow5UnLocked) == "false") {
					Money -= BowCost [4];
					UnLockBows [4] = true;
					PlayerPrefs.SetString (gameEnum.Bow5UnLocked, "true");
					PlayerPrefs.SetInt (gameEnum.TotalScore, Money);
					Money = PlayerPrefs.GetInt (gameEnum.TotalScore);
					moneyTxt.text = Money.ToString ();
					buyBtn5.SetActive (false);
					lock5.SetActive (false);
					cost5.SetActive (false);
					playBtn5.SetActive (true);			
				} else {
					Loading.levelName="StorePage";
					Application.LoadLevel("Loading");
				}
				break;
			}
		}
	}

	void PrevBtnFunction ()
	{
		// The left arrow moves back toward the first bow.
		lvlClickCount++;
		// Stepping back from -4 to -3 makes the right arrow usable again.
		if (lvlClickCount == -3) {
			rightArrow.SetActive (true);
		}

		if (AllBows.transform.position.x != 0) {
			// Count 0 is the starting position, so there is no earlier bow and the left arrow is
			// hidden.
			if (lvlClickCount == 0) {
				leftArrow.SetActive (false);
			}
			if (lvlClickCount < 1) {
				
				// For example, going from -2 to -1 sends the strip to x = -12 over 0.8 s.
				iTween.MoveTo (AllBows, iTween.Hash ("x", (lvlClickCount) * increase, "time", 0.8, "easetype", "easeOutExpo"));
			} else {
				// When the count reaches 1 or more, the strip moves 12 units right of where it is
				// now instead of to a computed target.
				iTween.MoveTo (AllBows, iTween.Hash ("x", AllBows.transform.position.x + increase, "time", 0.8, "easetype", "easeOutExpo"));
			}
		}
	}

	void NextBtnFunction ()
	{
		// Each right click lowers the count; the third click from the start sends the strip to x =
		// -36.
		lvlClickCount--;
		if (lvlClickCount < totallevels - 1) {
			leftArrow.SetActive (true);
			print ("clickCount...." + lvlClickCount);
			// The count runs over five positions, 0 to -4, so at -4 the right arrow is hidden.
			if (lvlClickCount == -4) {
				rightArrow.SetActive (false);
			}
			if (AllBows.transform.position.x != -4) {
				iTween.MoveTo (AllBows, iTween.Hash ("x", lvlClickCount * increase, "time", 0.6, "easetype", "easeOutExpo"));
			}
		}
	}
}

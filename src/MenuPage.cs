using UnityEngine;

/// <summary>
/// Main menu: the mode buttons set the mode flags the game reads and go on to the bow selection.
/// </summary>
public class MenuPage : MonoBehaviour {

	public static bool classicMode, timerModeBool;
	Ray ray = new Ray ();
	RaycastHit hit = new RaycastHit ();

	void Start () {
		if (!PlayerPrefs.HasKey (gameEnum.LevelsUnlocked)) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 1);
		}
	}

	void Update () {
		if (Input.GetMouseButtonDown (0))
			ClickEvents ();
	}

	void ClickEvents () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			// Dispatch is by the hit object's name, as on the other pages.
			switch (hit.transform.name) {
			case "PlayBtn":
				StartMode (false, false);
				break;
			case "TimerBtn":
				StartMode (false, true);
				break;
			case "ClassicBtn":
				StartMode (true, false);
				break;
			}
		}
	}

	/// <summary>
	/// Adventure and timer play the highest unlocked level, at most 20; classic keeps "Level".
	/// </summary>
	void StartMode (bool classic, bool timer) {
		classicMode = classic;
		timerModeBool = timer;
		if (!classic) {
			PlayerPrefs.SetInt ("Level", Mathf.Min (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked), 20));
		}
		Loading.levelName = "BowSelectionPage";
		Application.LoadLevel ("Loading");
	}
}

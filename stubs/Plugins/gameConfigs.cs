// Stand-in for the ad and share service (outside code, not rebuilt): it keeps one instance across
// scenes and logs what it is asked; it shows no ad and shares nothing.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "MENU_page";
	public const string INGAME_page = "INGAME_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";

	void Awake ()
	{
		mee = this;
		DontDestroyOnLoad (gameObject);
	}

	public void runActions (string page) { Debug.Log ("gameConfigs.runActions " + page); }
	public void shareWhatsapp (string text) { Debug.Log ("gameConfigs.shareWhatsapp " + text); }
	public void shareTwitter (string text) { Debug.Log ("gameConfigs.shareTwitter " + text); }
	public void shareFBMessenger (string text) { Debug.Log ("gameConfigs.shareFBMessenger " + text); }
}

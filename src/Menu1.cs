using UnityEngine;

public class Menu1 : MonoBehaviour
{
	public GUIStyle username_style;
	
	void Start ()
	{
		gameConfigs.mee.runActions (gameConfigs.MENU_page);
		print ("this");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI ()
	{
		if (GUI.Button (new Rect (400, 470, 200, 100), "Go Store")) 
		{
			Application.LoadLevel ("store");
		}

		if (GUI.Button (new Rect (200, 600, 200, 100), "Whatsapp")) 
		{
			gameConfigs.mee.shareWhatsapp ("I am Playing this game http://share.example/mt/wa/");
		}

		if (GUI.Button (new Rect (10, 600, 150, 100), "Twitter")) 
		{
			gameConfigs.mee.shareTwitter ("I am Playing this game http://share.example/mt/tw/");
		}

		if (GUI.Button (new Rect (10, 700, 150, 100), "FB Messenger")) 
		{
			gameConfigs.mee.shareFBMessenger ("I am Playing this game http://share.example/mt/fm/");
		}

		if (GUI.Button (new Rect (100, 470, 200, 100), "PromoCode")) 
		{
			AndroidJavaClass jclass = new AndroidJavaClass ("com.example.passmsg.MainActivity");
			jclass.CallStatic ("showPromoCode", "Enter Promo code to Unlock All Levels..", "2015");
			Debug.Log ("Renlatia showPromo clicked.");
		}

		if (GUI.Button (new Rect (100, 200, 200, 100), "FB Share")) 
		{
			#if UNITY_ANDROID
			GameConfigs2015.shareNew ();
			#endif
		}
	}
}

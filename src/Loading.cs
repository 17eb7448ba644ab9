using UnityEngine;

/// <summary>
/// The loading screen: loads levelName after a short wait, so the spinner shows.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Invoke ("LoadScene", 2);
	}

	void LoadScene () {
		Application.LoadLevel (levelName);
	}
}

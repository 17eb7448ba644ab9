/*
 * Spins the object every frame and, after one second, adds a dot to the loading text every half
 * second.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour
{
	public GameObject bg;
	public TextMesh loadingTxt;

	void Awake ()
	{
		loadingTxt.text="Loading.";
		iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
		InvokeRepeating("loadingprogress",1,0.5f);
	}

	void Update ()
	{
		transform.Rotate (Vector3.back * 3);
	}

	void loadingprogress()
	{
		loadingTxt.text=loadingTxt.text+".";
		// "Loading." has 8 characters, so it shows up to three dots. The fourth dot makes 11
		// characters and the text resets.
		if(loadingTxt.text.Length>10)
		{
			loadingTxt.text="Loading.";
		}
	}

}

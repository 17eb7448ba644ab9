/*
 * A click inside the help texture unpauses play, restarts the timer from the current time and
 * hides the help objects. It then moves the popup aside, sets the time scale back to 1 and starts
 * the background sound.
 */
using UnityEngine;

public class HelpPopUp : MonoBehaviour
{
	public GUITexture helpPopUp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (helpPopUp.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
	{
		print("help close..........");
		GameController.gamePaused=false;
		GameController.timer=0;
		GameController.startTime=(int)(Time.time);
		GameManager.help.gameObject.SetActive(false);
		GameManager.obj.helpCloseBtn.gameObject.SetActive(false);
		GameManager.obj.arrowAnim();
		helpPopUp.transform.position=new Vector3(-5.19f, 0.16f, 10);
		GameController.helprun=true;
		Time.timeScale=1;
		GameController.obj.bgs.playBGSound();
	}
	}
}

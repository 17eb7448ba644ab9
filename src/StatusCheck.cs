/*
 * Each frame, compares GameController's shared hit counters and timer with a fixed goal for the
 * current level and sets LEVELCOMPLETE when met. Only the first matching branch runs. Levels
 * 16–20, and any others not listed, never complete here. Goal levels also set bonusscore to 20
 * points per second left. For example, a limit of 40 with timer 25 gives (40−25)×20 = 300. The
 * bonus is recomputed every frame while the counts match.
 */
using UnityEngine;

public class StatusCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	        
		
		// Counts must match exactly: 3 targets on level 1 does not complete it.
		if ((GameController.currentLevel == 1 && GameController.num_targets == 2 && GameController.num_jars == 1))
		{
			// Outside timer mode the timer stays 0, so the bonus becomes time_to_complete×20,
			// using whatever that static holds.
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		else if ((GameController.currentLevel == 2 && GameController.num_targets == 4 && GameController.num_jars == 1))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 4 && GameController.timer >= 50))
		{
			GameController.LEVELCOMPLETE = true;
		}
		else if ((GameController.currentLevel == 3 && GameController.num_targets == 2 && GameController.num_jars == 3))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		else if ((GameController.currentLevel == 5 && GameController.num_targets == 2 && GameController.num_jars == 5))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 6 && GameController.num_targets == 2 && GameController.num_jars == 6))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 7 && GameController.num_targets == 2 && GameController.num_jars == 5))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 8 && GameController.timer >= 50))
		{
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 9 && GameController.num_jars == 8))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 10 && GameController.num_jars == 8))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 11 && GameController.num_jars == 4))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		else if ((GameController.currentLevel == 12 && GameController.timer >= 50))
		{
			GameController.LEVELCOMPLETE = true;
		}
		
		else if ((GameController.currentLevel == 13 && GameController.num_jars == 8))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}
		
		
		else if ((GameController.currentLevel == 14 && GameController.num_jars == 10))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}

		
		else if ((GameController.currentLevel == 15 && GameController.num_jars == 12))
		{
			GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
			GameController.LEVELCOMPLETE = true;
		}	
		
		
	}
}

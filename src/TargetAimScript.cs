/*
 * Turns this object into an arrow target that breaks apart when an object named "arr(Clone)"
 * reaches it, by trigger or by collision. Both hit handlers do the same work: they pick the arrow
 * to follow, switch camSlow on top, make the "split" child pieces non-kinematic, score the hit by
 * its distance from the centre, float the score display upward and update the GameController
 * counters. ResetTimeScale then runs the timed ending, which restores Time.timeScale, drops
 * camSlow and destroys the target and the arrow.
 */
using UnityEngine;
using System.Collections;

// Gets attacked by arrow and disintegrates.

public class TargetAimScript : MonoBehaviour {
	
	float distance;
	GameObject innerobj;
	GameObject scoreobj;
	TextMesh textDisplay;
	bool iscoll = false;
	float dist_from_center;
	GameObject effect;
	bool blastready = false;
	int timer = 0;
	
	GameObject campointt;
	
	SphereCollider spherCol ;
	
	
	soundcontroller sc;
	
	GameObject shootArrow;
	Vector3 arrowCamDist = new Vector3(0.1f, 0.25f, 6);
	
	public float radius = 50.0f;
	public float  power = 60.0f;
	
	public GameObject split1;
	public GameObject split2;
	public GameObject split3;
	public GameObject split4;
	public GameObject split5;
	public GameObject split6;
	public GameObject split7;
	public GameObject split8;
	public GameObject split9;
	public GameObject split10;
	public GameObject split11;
	
	/// <summary>
	/// Set to depth 1 on a hit and back to -2 afterwards, so it draws above cameras of lower depth
	/// only while the hit plays.
	/// </summary>
	public Camera camSlow;
	
	
	/// <summary>
	/// Needs a "ScoreClip" object with a "Score" child holding a TextMesh, and a "soundclipps"
	/// object with a soundcontroller; otherwise the lookups below throw.
	/// </summary>
	void Start() {
		 Time.timeScale = 1;
		 camSlow.enabled = false;
		
		scoreobj = GameObject.Find("ScoreClip");
		Transform score = scoreobj.transform.FindChild("Score");
		
		textDisplay = score.gameObject.GetComponent<TextMesh>(); 
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
	}
	
	/// <summary>
	/// Hit sequence in steps: after 0.2 s the arrow (on the trigger path its replacement) is pushed
	/// forward, then 0.8 s later time runs at normal speed again. The slow camera is dropped 1.8 s
	/// after that, and the target and arrow go 2 s later.
	/// </summary>
	IEnumerator ResetTimeScale()
	{
		
		// WaitForSeconds counts scaled time, so while Time.timeScale is below 1 each wait lasts
		// longer in real time.
		yield return new WaitForSeconds(0.2f);
		// shootArrow must already be set, so both hit handlers assign it before they start this
		// coroutine.
		shootArrow.rigidbody.AddForce(0, 0, 200);
		Instantiate(Resources.Load("AppleEffect"), transform.position, transform.rotation);
		yield return new WaitForSeconds(0.8f);
		
		Time.timeScale = 1;
		
		yield return new WaitForSeconds(1.8f);
		camSlow.depth = -2;
		camSlow.enabled = false;
		yield return new WaitForSeconds(2);
		
		// Destroy takes effect at the end of the frame, so the line after it still runs.
		Destroy(gameObject);
		Destroy(shootArrow);
		
	} 
	
	void onKinChilds()
	{
	}
	
	
	void OnTriggerEnter(Collider coll) {
		if(coll.gameObject.name == "arr(Clone)") {	
			
			Destroy(coll.gameObject);
			// The incoming arrow is swapped for a fresh "arrMe" at the same pose with physics on,
			// so the coroutine can push it forward.
			shootArrow = Instantiate(Resources.Load("arrMe")) as GameObject;
			shootArrow.rigidbody.isKinematic = false;
			shootArrow.transform.position = coll.transform.position;
			shootArrow.transform.rotation = coll.transform.rotation;
            Debug.Log("MEeeeeeeeeeeeeeeeeeeeeee");
			camSlow.enabled = true;
			camSlow.depth = 1;
			StartCoroutine("ResetTimeScale");
			// Expects children split1 to split24, each with a Rigidbody, because a missing child
			// makes FindChild return null and the next line throws.
			for(int i =1;i<25;i++)
			{
				transform.FindChild("split"+i).rigidbody.isKinematic = false;
				// Blast of force 200 from the target centre, radius 10, with upward modifier 2,
				// which lifts the pieces.
				transform.FindChild("split"+i).rigidbody.AddExplosionForce(200,transform.position,10.0f,2.0f);
			}
			Instantiate(Resources.Load("AppleEffect"),coll.transform.position,coll.transform.rotation);
			Debug.Log("Apple Effect Executed");
			
			blastready = true;
				
			// The reference is still valid here because Destroy only acts at the end of the frame.
			GameController.Arrows.Remove(coll.gameObject);
			Debug.Log("SpherCollider");
			
			// Both points are put at the same depth (target z - 1.5), so the distance only
			// measures the x/y offset. An offset of (0.3, 0.4) gives 0.5, which scores 900.
			Vector3 Ct = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);
			coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
			Vector3 distt = Ct - coll.gameObject.transform.position;
			
			dist_from_center = distt.magnitude;
			// calculateScore also adds to GameController.score, and the text it returns is parsed
			// back to an int further down.
			textDisplay.text = calculateScore(dist_from_center); 
			
			// On level 2 showcoin places the score display 30 units above the target. Otherwise it
			// starts at the target and rises 200 units after a 1 s delay.
			if(GameController.currentLevel == 2)
			{
				StartCoroutine("showcoin");
			}else{
				scoreobj.transform.position = transform.position;
				
			iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "delay",1.0f, "easeType", "easeInQuint"));
			}
			
			iscoll = true;
			
			GameController.num_targets++;
			GameController.num_targets_score += int.Parse(textDisplay.text);
			GameController.coinsearned++;
		}	
	}
	
	
	/// <summary>
	/// Unlike the trigger path, this keeps the real arrow, parents it to the target so it moves
	/// with it, and applies no explosion force.
	/// </summary>
	void OnCollisionEnter(Collision coll) {
		
		if(coll.gameObject.name == "arr(Clone)") {
			shootArrow = coll.gameObject;
			camSlow.enabled = true;
			camSlow.depth = 1;
			StartCoroutine("ResetTimeScale");
			for(int i =1;i<25;i++)
			{
				transform.FindChild("split"+i).rigidbody.isKinematic = false;
			}
			
			blastready = true;
				
			GameController.Arrows.Remove(coll.gameObject);
			
			coll.gameObject.transform.parent = transform;
			
			Debug.Log("SpherCollider");
			Vector3 Ct = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);
			coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
			Vector3 distt = Ct - coll.gameObject.transform.position;
			
			dist_from_center = distt.magnitude;
			textDisplay.text = calculateScore(dist_from_center); 
			
			if(GameController.currentLevel == 2)
			{
				StartCoroutine("showcoin");
			}else{
				scoreobj.transform.position = transform.position;
				
			iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "delay",1.0f, "easeType", "easeInQuint"));
			}
			
			iscoll = true;
			
			GameController.num_targets++;
			GameController.num_targets_score += int.Parse(textDisplay.text);
			GameController.coinsearned++;
		}	
	}
	
	IEnumerator showcoin(){
				yield return new WaitForSeconds(0.1f);
				scoreobj.transform.position = (transform.position-(new Vector3(0.0f , -30.0f , 0.0f)));
				iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "time",1, "easeType", "easeInQuint"));
			}
	
	/// <summary>
	/// Gives 1000 minus 200 per unit of distance, clamped at 0, so a distance of 1.25 scores 750
	/// and any distance of 5 or more scores 0.
	/// </summary>
	string calculateScore(float gotscore) {
		gotscore = 1000 - gotscore*200;
		if(gotscore < 0) {
			gotscore = 0;
		}
		
		GameController.score += ((int)gotscore);
		
		return Mathf.Round(gotscore).ToString();
 	}
	
	
	/// <summary>
	/// While blastready is set, timer counts frames, and the flag clears on the 21st frame.
	/// </summary>
	void Update() {
		
		if(blastready) {
			timer++;
			if(timer > 20) {
				blastready = false;

			}
		}
		
		
		// Measures the distance to GameController.shootArrow only before this target is hit, and
		// never for an object named "Goal_steady".
		if(GameController.shootArrow != null && !iscoll && gameObject.name != "Goal_steady") {
			Vector3 direction = transform.position - GameController.shootArrow.transform.position;
			distance = direction.magnitude;
			if(distance < 15) {
			}
		}
	}
}

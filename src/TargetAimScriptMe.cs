/*
 * Breaks an arrow target apart when an object named "arr(Clone)" enters its trigger. It swaps the
 * arrow for an "arrMe" copy, plays a hit sound and effects, and blasts any "split" children
 * outward. It then increments the GameController and PlayerPrefs hit counters and asks GameManager
 * to check level completion. The target removes itself 2 seconds after the hit.
 */
using UnityEngine;
using System.Collections;

// Gets attacked by arrow and disintegrates.

public class TargetAimScriptMe : MonoBehaviour {
	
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
	
	GameObject gameM;
	
	/// <summary>
	/// Needs "ScoreClip", "soundclipps" and "GameManager" objects to exist in the scene.
	/// </summary>
	void Start() {
		 Time.timeScale = 1;
		
		scoreobj = GameObject.Find("ScoreClip");
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		gameM = GameObject.Find("GameManager");
	}
	
	
	void onKinChilds()
	{
	}
	
	
	void OnTriggerEnter(Collider coll) {
		if(coll.gameObject.name == "arr(Clone)") {
				// Removal waits 2 s of scaled time, which leaves the pieces and effects time to
				// play first.
				Destroy(gameObject,2);		
			
			Destroy(coll.gameObject);
			shootArrow = Instantiate(Resources.Load("arrMe")) as GameObject;
			shootArrow.rigidbody.isKinematic = false;
			shootArrow.transform.position = coll.transform.position;
			shootArrow.transform.rotation = coll.transform.rotation;
			// Plays at the position of the object tagged MainCamera, and that object must exist.
			AudioSource.PlayClipAtPoint(Resources.Load("HitApple") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
           Debug.Log("MEeeeeeeeeeeeeeeeeeeeeee");
		
			for(int i =1;i<25;i++)
			{
			// The null check lets targets have fewer than 24 pieces.
			if(transform.FindChild("split"+i)!=null)
			{
				transform.FindChild("split"+i).rigidbody.isKinematic = false;
				transform.FindChild("split"+i).rigidbody.AddExplosionForce(200,transform.position,10.0f,2.0f);
				}
			}
			Instantiate(Resources.Load("AppleEffect"),coll.transform.position,coll.transform.rotation);
			Instantiate(Resources.Load("AppleEffectPr"),coll.transform.position,coll.transform.rotation);
			Debug.Log("Apple Effect Executed");
			
			blastready = true;
				
			GameController.Arrows.Remove(coll.gameObject);
			Debug.Log("SpherCollider");
			// GetInt returns 0 for a missing key, so the first hit stores 1.
			PlayerPrefs.SetInt("AppleHit", (PlayerPrefs.GetInt("AppleHit")+1));
			Vector3 Ct = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);
			coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
			Vector3 distt = Ct - coll.gameObject.transform.position;
			
			dist_from_center = distt.magnitude;
				
			iscoll = true;
			
			GameController.num_targets++;
			GameController.coinsearned++;
			PlayerPrefs.SetInt("AppleShooted", (PlayerPrefs.GetInt("AppleShooted")+1));
			// Calls CheckLevelComplete on every component of GameManager that defines it.
			gameM.SendMessage("CheckLevelComplete");
		}	
	}
	IEnumerator showcoin(){
				yield return new WaitForSeconds(0.1f);
				// Subtracting (0, -30, 0) raises the display 30 units above the target. It then
				// rises another 200 units over 1 s.
				scoreobj.transform.position = (transform.position-(new Vector3(0.0f , -30.0f , 0.0f)));
				iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "time",1, "easeType", "easeInQuint"));
			}
	
	/// <summary>
	/// Gives 1000 - 200 × distance, floored at 0, and also adds the truncated value to
	/// GameController.score.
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
	/// Clears blastready after 20 counted frames.
	/// </summary>
	void Update() {
		
		if(blastready) {
			timer++;
			if(timer > 20) {
				blastready = false;

			}
		}
		
		
		if(GameController.shootArrow != null && !iscoll && gameObject.name != "Goal_steady") {
			Vector3 direction = transform.position - GameController.shootArrow.transform.position;
			distance = direction.magnitude;
			if(distance < 15) {
			}
		}
	}
}

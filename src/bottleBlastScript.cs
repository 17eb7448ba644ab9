/*
 * Destroys a "jar" or "fan" object when an object named "arr(Clone)" collides with it. It spawns a
 * brown blast effect for 3 s and removes the arrow from the scene and from GameController.Arrows.
 * It also shows a fixed 500 on the score display, which floats upward, and adds to the score, coin
 * and jar counters.
 */
using UnityEngine;
using System.Collections;

// Contains the funciton that handles bottle blasting
// attach to the bottle
public class bottleBlastScript : MonoBehaviour {
	
	GameObject blast;
	
	ParticleSystem pemit;
	
	GameObject scoreobj;
	TextMesh textDisplay;
	bool iscoll = false;
	float distance;
	
	soundcontroller sc;
	
	Vector3 arrowCamDist = new Vector3(-0.1f, -0.25f, 10);

	void Start() {
		
		scoreobj = GameObject.Find("ScoreClip");
		Transform score = scoreobj.transform.FindChild("Score");
		
		textDisplay = score.gameObject.GetComponent<TextMesh>(); 
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
	}
	
	
	void OnCollisionEnter(Collision coll) {
		
		// A jar plays the hit sound on any collision, but only an arrow makes it blast.
		if(gameObject.transform.name == "jar")
		{
			sc.playArrowHitSound();
			if(coll.gameObject.name == "arr(Clone)") {
				GameObject a = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;
				Destroy(a, 3);
				a.transform.position = (gameObject.transform.position);
				
				Destroy(coll.gameObject);
				GameController.Arrows.Remove(coll.gameObject);
				// Destroy is deferred to the end of the frame, so transform is still readable
				// below.
				Destroy(gameObject);
				
				scoreobj.transform.position = transform.position;
				
			textDisplay.text = ("500"); 
				GameController.score += 500;
				GameController.coinsearned++;
					iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "delay",1.5f, "easeType", "easeInQuint"));
				
			    GameController.num_jars++;
				
				iscoll = true;
			}
		}//jar
		// A fan plays the hit sound only for an arrow, and its score display rises after 0.5 s
		// instead of 1.5 s.
		if(gameObject.transform.name == "fan" && coll.gameObject.name == "arr(Clone)")
			{
					sc.playArrowHitSound();
					GameObject a = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;
				Destroy(a, 3);
				a.transform.position = (gameObject.transform.position);
				Destroy(coll.gameObject);
				
				GameController.Arrows.Remove(coll.gameObject);
				
				
				Destroy(gameObject);
				scoreobj.transform.position = transform.position;
				iTween.MoveTo(scoreobj, iTween.Hash( "y", scoreobj.transform.position.y+200, "delay",0.5f, "easeType", "easeInQuint"));
				
				
				textDisplay.text = ("500"); 
			
				GameController.score += 500;
				
				GameController.coinsearned++;
			    GameController.num_jars++;
				
				
				iscoll = true;
			}
	}
	
	/// <summary>
	/// Reactivates the score display 2 s of scaled time after it starts.
	/// </summary>
	IEnumerator DisplayCoin(){
		yield return new WaitForSeconds(2.0f);
		scoreobj.gameObject.SetActive(true);
	}
	
	
	void Update() {
	}
}

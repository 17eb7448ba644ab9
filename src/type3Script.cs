/*
 * Pulses MGIcon between scale 0.7 and 1 every half second. It also moves two sparks around a loop
 * set by the object's start position. Each move step starts tweens and uses Invoke to call the
 * next step after the tween's own duration. This makes moveTo1 to moveTo4 a repeating three-second
 * cycle.
 */
using UnityEngine;

public class type3Script : MonoBehaviour
{
	public GameObject type3Spark1;
	public GameObject type3Spark2;
	public GameObject MGIcon;
	float sparkMoveSpeed;
	float posX,posY;
	
	// Use this for initialization
	void Start ()
	{
		posX = transform.position.x;
		posY = transform.position.y - 0.9f;
		print ("pos::"+posX+"::"+posY);
		scaleOut ();
		
		// This must be set before moveTo1 because every move step reads it for both the tween time
		// and the Invoke delay.
		sparkMoveSpeed=1;
		moveTo1 ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void scaleIn()
	{
		Invoke ("scaleOut",0.5f);
		iTween.ScaleTo(MGIcon, iTween.Hash("x",1,"y",1,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	
	public void scaleOut()
	{
		Invoke ("scaleIn",0.5f);
		iTween.ScaleTo(MGIcon, iTween.Hash("x",0.7f,"y",0.7f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// The sparks spread apart horizontally, with Spark1 going to posX − 1.18 and Spark2 to posX +
	/// 1.13.
	/// </summary>
	public void moveTo1()
	{
		Invoke ("moveTo2",sparkMoveSpeed);
		iTween.MoveTo(type3Spark1, iTween.Hash("x",posX-1.18f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear)); 
		iTween.MoveTo(type3Spark2, iTween.Hash("x",posX+1.13f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear)); 
	}

	/// <summary>
	/// For example, an object at y = 2 gives posY 1.1, so both sparks drop to y = 1.58.
	/// </summary>
	public void moveTo2()
	{
		Invoke ("moveTo3",sparkMoveSpeed/2);
		iTween.MoveTo(type3Spark1, iTween.Hash("y",posY+0.48f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear)); 
		iTween.MoveTo(type3Spark2, iTween.Hash("y",posY+0.48f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear)); 
	}

	/// <summary>
	/// The sparks cross over and trade horizontal targets.
	/// </summary>
	public void moveTo3()
	{
		Invoke ("moveTo4",sparkMoveSpeed);
		iTween.MoveTo(type3Spark1, iTween.Hash("x",posX+1.13f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear)); 
		iTween.MoveTo(type3Spark2, iTween.Hash("x",posX-1.18f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear)); 
	}

	/// <summary>
	/// The sparks rise to posY + 1.25, which is y = 2.35 in the example, and the cycle restarts.
	/// </summary>
	public void moveTo4()
	{
		Invoke ("moveTo1",sparkMoveSpeed/2);
		iTween.MoveTo(type3Spark1, iTween.Hash("y",posY+1.25f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear)); 
		iTween.MoveTo(type3Spark2, iTween.Hash("y",posY+1.25f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear)); 
	}
}

/*
 * Loops the arrow image toward x = 0.90 and changes the sprite every 1.2 seconds. arrowInitialPos
 * puts the arrow back at x = 1.08 and starts the loop again.
 */
using UnityEngine;

public class type1Script : MonoBehaviour
{
	public GameObject arrowImg;
	public Sprite[] type1SpirteList;
	int textureCount;

	// Use this for initialization
	void Start ()
	{
		arrowMoveMent ();
		textureCount=1;
		Invoke ("changeTexture",1.2f);
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void changeTexture()
	{
		transform.gameObject.GetComponent<SpriteRenderer> ().sprite = type1SpirteList [textureCount];


		// The index runs 1, 2, 3, 0, 1…, so the list needs at least four sprites.
		if (textureCount < 3)
		{
			textureCount++;
		} 
		else
		{
			textureCount=0;
		}

		Invoke ("changeTexture",1.2f);
	}

	public void arrowMoveMent()
	{
	    iTween.MoveTo (arrowImg,iTween.Hash("x",0.90f,"time",0.6f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop)); 
	}

	public void arrowInitialPos()
	{
		arrowImg.transform.position = new Vector3 (1.08f,arrowImg.transform.position.y,arrowImg.transform.position.z);
		arrowMoveMent ();
	}
}

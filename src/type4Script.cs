using UnityEngine;

public class type4Script : MonoBehaviour
{
	public Sprite[] type4SpirteList;
	int textureCount;
	
	// Use this for initialization
	void Start ()
	{
		textureCount=1;
		Invoke ("changeTexture",0.5f);
	}

	public void changeTexture()
	{
		transform.gameObject.GetComponent<SpriteRenderer> ().sprite = type4SpirteList [textureCount];

		// Shows indices 1, 2, 3, 4, 0 repeating every 0.5 s, so five sprites are needed.
		if (textureCount < 4)
		{
			textureCount++;
		} 
		else
		{
			textureCount=0;
		}

		Invoke ("changeTexture",0.5f);
	}
	// Update is called once per frame
	void Update ()
	{
	}
}

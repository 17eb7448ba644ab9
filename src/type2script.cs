using UnityEngine;

public class type2script : MonoBehaviour
{
	float flipSpeed;
	// Use this for initialization
	void Start ()
	{
		flipSpeed=0.6f;
		scaleOut ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// scaleIn and scaleOut call each other every flipSpeed seconds; each 0.5 s tween ends before
	/// the next starts.
	/// </summary>
	public void scaleIn()
	{
		Invoke ("scaleOut",flipSpeed);
		iTween.ScaleTo(gameObject, iTween.Hash("y",1,"time",0.5f,"easetype",iTween.EaseType.linear));
	}

	public void scaleOut()
	{
		Invoke ("scaleIn",flipSpeed);
		iTween.ScaleTo(gameObject, iTween.Hash("y",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
}

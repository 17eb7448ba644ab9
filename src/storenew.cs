/*
 * Slides the store panels into view with staggered iTween moves at start. On each click it
 * raycasts from the main camera and loads "MenuPage" when the hit object is named "HomeBtn".
 */
using UnityEngine;

public class storenew : MonoBehaviour {
	
		public GameObject storeInnerBg;
		public GameObject storeHomeBtn;
		public GameObject cashBgs;
		
	// Use this for initialization
	void Start () {
	iTween.MoveTo(storeInnerBg.gameObject, iTween.Hash ("x", 0, "time", 0.2, "delay", 0.3));
	iTween.MoveTo(storeHomeBtn.gameObject, iTween.Hash ("x", 5.4, "time", 0.2, "delay", 0.5));
	iTween.MoveTo(cashBgs.gameObject, iTween.Hash ("y", 0, "time", 0.5, "delay", 0.7));
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)) {
			ClickEvents(Input.mousePosition);
		}
		
	}
	
	/// <summary>
	/// Only objects with colliders can be hit, and the name of the nearest hit picks the case.
	/// </summary>
	void ClickEvents(Vector2 pos) {
		Ray ray;
		RaycastHit hit;
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Physics.Raycast(ray, out hit)) {
			switch(hit.transform.name) {
			case "HomeBtn":
				Application.LoadLevel("MenuPage");
				break;
				case "BuyBtn1" :
				break;
				case "BuyBtn2" :
				break;
				case "BuyBtn3" :
				break;
				case "BuyBtn4":
				break;
				case "BuyBtn5" :
				break;
			}
		}
	}
}

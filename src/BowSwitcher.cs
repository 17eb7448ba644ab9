/*
 * Shows one of six child bow models at a time and sets GameController.bowStrength to match. Start
 * caches the children and applies the stored selection; switchTo then enables the chosen bow's
 * renderer, disables the others and writes that bow's strength.
 */
using UnityEngine;

public class BowSwitcher : MonoBehaviour {
	
	/// <summary>
	/// Set to the most recent instance in Start, so other scripts can call switchTo on it; it stays
	/// null until a Start has run.
	/// </summary>
	public static BowSwitcher bows;
	
	/// <summary>
	/// Static, so the chosen number outlives this object and is applied again by the next Start; it
	/// defaults to bow 1.
	/// </summary>
	public static int currentBow = 1;
	
	private GameObject bow1;
	private GameObject bow2;
	private GameObject bow3;
	private GameObject bow4;
	private GameObject bow5;
	private GameObject bow6;
	
	// Use this for initialization
	void Start () {
		bows = this;
		
		// Each child named bow1 to bow6 must exist under this object; if one is missing, the
		// lookup yields null and the .gameObject access throws.
		bow1 = gameObject.transform.FindChild("bow1").gameObject;
		bow2 = gameObject.transform.FindChild("bow2").gameObject;
		bow3 = gameObject.transform.FindChild("bow3").gameObject;
		bow4 = gameObject.transform.FindChild("bow4").gameObject;
		bow5 = gameObject.transform.FindChild("bow5").gameObject;
		bow6 = gameObject.transform.FindChild("bow6").gameObject;

		switchTo (currentBow);
	}
	
	
	/// <summary>
	/// Only renderers change, so every bow object stays active; strength grows with the number, for
	/// example 1 gives 4000 and 6 gives 5000.
	/// </summary>
	public void switchTo (int bno)
	{
		if (bno == 1) {
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength = 4000;
			
		}
		else if (bno == 2) {
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = true;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength = 4200;
		}
		else if (bno == 3) {
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = true;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength = 4500;
		}
		else if (bno == 4) {
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = true;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength = 4700;
		}
		else if (bno == 5) {
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = true;
			bow6.renderer.enabled = false;
			
			GameController.bowStrength = 4900;
		}
		else if (bno == 6) {
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = true;
			
			GameController.bowStrength = 5000;
		}
		else {
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			
			GameController.bowStrength = 5100;
		}
	}
}

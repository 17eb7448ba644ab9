using UnityEngine;

public class beepcontrol : MonoBehaviour {

	public static beepcontrol obj;

	void Awake () {
		// The last beepcontrol to wake replaces any earlier one in obj.
		obj = this;
	}

	public void stopBeepSound () {
		audio.Stop ();
	}
}

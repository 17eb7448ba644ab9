using UnityEngine;

public class GarbageCollision : MonoBehaviour {

	void OnCollisionEnter(Collision coll)
	{
			// Only fired arrow clones stick: removing the rigidbody stops physics and parenting
			// makes them move with this object.
			if(coll.gameObject.name == "arr(Clone)")
			{
				Destroy(coll.gameObject.rigidbody);
				coll.gameObject.transform.parent = gameObject.transform;
			
			}
	}//end of collision
}//end of garbagecollector

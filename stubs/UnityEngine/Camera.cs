// Engine stand-in: replaces Unity 4's Camera with a perspective view (fieldOfView 60, vertical)
// looking along the transform's forward. Nothing is drawn.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float depth;

		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.All<Camera> ().Find (c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		float HalfHeight { get { return Mathf.Tan (fieldOfView / 2 * Mathf.Deg2Rad); } }
		float Aspect { get { return Screen.width / (float)Screen.height; } }

		public Ray ScreenPointToRay (Vector3 position)
		{
			float x = (position.x / Screen.width * 2 - 1) * HalfHeight * Aspect;
			float y = (position.y / Screen.height * 2 - 1) * HalfHeight;
			return new Ray (transform.position, transform.rotation * new Vector3 (x, y, 1));
		}

		/// <summary>Pixels from the bottom left; z is the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 v = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			return new Vector3 ((v.x / (v.z * HalfHeight * Aspect) + 1) / 2 * Screen.width, (v.y / (v.z * HalfHeight) + 1) / 2 * Screen.height, v.z);
		}
	}
}

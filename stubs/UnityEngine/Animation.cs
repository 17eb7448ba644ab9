// Engine stand-in: replaces Unity 4's Animator, Animation and audio. The Animator's controller is an
// asset in Unity; here the host gives its rules (Engine.Rule): when a bool turns true and stays
// true for some seconds of scaled time, a state is entered. No sound is made.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		internal readonly List<(string parameter, string state, float delay)> rules = new List<(string, string, float)> ();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		readonly Dictionary<string, float> waiting = new Dictionary<string, float> ();
		int state = StringToHash ("Base Layer.idle");

		public void SetBool (string name, bool value)
		{
			bools.TryGetValue (name, out bool was);
			bools [name] = value;
			if (value && !was)
				waiting [name] = 0;
			if (!value)
				waiting.Remove (name);
		}

		internal void Advance (float dt)
		{
			foreach (var rule in rules)
				if (waiting.ContainsKey (rule.parameter) && (waiting [rule.parameter] += dt) >= rule.delay) {
					state = StringToHash (rule.state);
					waiting.Remove (rule.parameter);
				}
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo { nameHash = state }; }

		/// <summary>A fixed hash of the text (FNV-1a).</summary>
		public static int StringToHash (string name)
		{
			unchecked {
				int h = (int)2166136261;
				foreach (char c in name)
					h = (h ^ c) * 16777619;
				return h;
			}
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip now playing.</summary>
		public string clip;
		public void CrossFade (string animation) { clip = animation; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

// Replacement of the effect plugin's base classes (outside code): NcEffectBehaviour and
// NcParticleSystem, with only the members the scripts use.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	public virtual void OnUpdateEffectSpeed (float fSpeedRate, bool bRuntime)
	{
	}

	/// <summary>Passes a new effect speed on to every effect behaviour of the target.</summary>
	public static void AdjustSpeedRuntime (GameObject target, float fSpeedRate)
	{
		if (target)
			foreach (var effect in target.GetComponents<NcEffectBehaviour> ())
				effect.OnUpdateEffectSpeed (fSpeedRate, true);
	}
}

public class NcParticleSystem : MonoBehaviour
{
}

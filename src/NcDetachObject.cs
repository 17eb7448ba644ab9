using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class NcDetachObject : NcEffectBehaviour
{
	public GameObject		m_LinkGameObject;

	public static void	Create(GameObject parentObj, GameObject linkObject)
	{
		NcDetachObject cs = parentObj.AddComponent<NcDetachObject>();
		cs.m_LinkGameObject = linkObject;
	}
	
	public override void	OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
		if (bRuntime)
		{
			AdjustSpeedRuntime(m_LinkGameObject, fSpeedRate);
		}
	}
}

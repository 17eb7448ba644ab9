using UnityEngine;

/// <summary>
/// Empty lifecycle hooks; Unity calls them by name, so they add no behaviour here.
/// </summary>
public class EffectScriptSample : NcEffectBehaviour
{
	// Use this for initialization
	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	void FixedUpdate()
	{
	}
	
	// Called a frame after all other critical game state updates as complete (all Update methods will be called).
	public void LateUpdate()
	{
	}
	
	// The Draw Gizmo event is used to draw a gizmo in the scene view for visual debugging
	void OnDrawGizmos()
	{
	}
}

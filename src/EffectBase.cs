/*
 * Base for timed effects. It counts seconds since Start, calls StartEffect once, calls
 * UpdateEffect every frame, and routes Remove to EndEffect, so subclasses only override the hooks.
 */
using UnityEngine;

public class EffectBase : MonoBehaviour
{
	public EFFECT_TYPE m_EffectType;
	
	protected float m_CurrentEffectTime = 0.0f;
    protected string m_EffectName = "EffectBase";

	// Use this for initialization
	void Start ()
	{
        StartEffect();
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_CurrentEffectTime += Time.deltaTime;

        UpdateEffect();
	}
	
	public void Remove()
	{
        EndEffect();
	}
    
    public virtual void StartEffect()
    {
    }
    
    public virtual void UpdateEffect()
    {
    }

    public virtual void EndEffect()
    {
    }

    public virtual void ProcessAnimEvent()
    {
        
    }
}

/*
 * Blood effect that destroys its object once more than 3 seconds have passed since its Start, as
 * counted by the base class.
 */
using UnityEngine;

public class EffectBlood : EffectBase
{
    float m_EffectLastingTime = 3.0f;
    
    public override void StartEffect()
    {
        m_EffectType = EFFECT_TYPE.EFFECT_BLOOD;
        m_EffectName = "EffectBlood";
    }
    
    public override void UpdateEffect()
    {
		if (m_EffectLastingTime < m_CurrentEffectTime) {
			Remove ();
		}
    }
    
    public override void EndEffect()
    {
        Destroy(this.gameObject);
    }
    
    public override void ProcessAnimEvent()
    {
        
    }
}

using UnityEngine;

public class NumberItem : StudyItem
{
	// Use this for initialization
    public override void Init()
    {
        base.Init();

        // Set after base.Init so that it overrides whatever the base assigns.
        EffectType = EFFECT_TYPE.EFFECT_GET_ITEM;
    }
}

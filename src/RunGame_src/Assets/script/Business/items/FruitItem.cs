/*
 * Fruit pickup that uses the fruit effect and switches its parent's Animation on and off with
 * visibility, so off-screen fruit does not animate.
 */
using UnityEngine;

public class FruitItem : StudyItem
{
    public override void Init()
    {
        base.Init();

        EffectType = EFFECT_TYPE.EFFECT_GET_FRUIT;
    }

    public override void OnBecameInvisible()
    {
        base.OnBecameInvisible();

        // Needs a collider whose transform has a parent carrying an Animation component.
        collider.transform.parent.animation.enabled = false;
    }

    public override void OnBecameVisible()
    {
        base.OnBecameVisible();

        collider.transform.parent.animation.enabled = true;
    }
}

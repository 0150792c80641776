/*
 * Pickup behaviour for a study item. When the player enters the trigger, Use plays sounds and an
 * effect, then either applies the item's configured buffs or adds one to the collection. The root
 * object is then moved to InitPos and disabled. The collider is switched off while the renderer is
 * not visible.
 */
using System.Collections.Generic;
using UnityEngine;

public class StudyItem : MonoBehaviour
{
    public StudyItemType SIType;
    public List<AudioClip> AudioLst;
    public EFFECT_TYPE EffectType;

    public readonly Vector3 InitPos = new Vector3(1000, 1000, 1000);
    public Transform RootTrans;

    public virtual void Init()
    {

    }
    public virtual void Reset()
    {

    }

    public virtual void Use(Vector3 _pos, Quaternion _rot)
    {
        // A default-valued EFFECT_TYPE gets the same sound as EFFECT_GET_FRUIT.
        if (EffectType == EFFECT_TYPE.EFFECT_GET_FRUIT)
            SoundController.m_pIns.PlaySoundByName("GetFruit");
        else if (EffectType == default(EFFECT_TYPE))
            SoundController.m_pIns.PlaySoundByName("GetFruit");
        else if (EffectType == EFFECT_TYPE.EFFECT_GET_ITEM)
            SoundController.m_pIns.PlaySoundByName("GetProp");

        // Range(0, 3) returns 0, 1 or 2, so the second clip plays on about one pickup in three,
        // and only when the list has at least two clips.
        if (UnityEngine.Random.Range(0, 3) == 0 && AudioLst.Count >= 2)
        {
            SoundController.m_pIns.PlaySound(AudioLst[1]);
        }

        GameObject go = EffectFactory.m_pInstance.CreateEffect(EffectType, _pos, _rot);

        StudyItemBase fruitItem = SIInfoManager.m_pIns.GetStudyItemConfigInfo(SIType);
        if (fruitItem != null)
        {
            SI4HeroManager.m_pIns.GiveHeroBuff(fruitItem.BuffInfo);
        }
        else
        {
            GameRunningData.m_pIns.CollectionManager.CollectItem(SIType, 1);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Use(transform.position, transform.rotation);
            RootTrans.position = InitPos;
            RootTrans.gameObject.SetActive(false);
        }
    }

    public virtual void OnBecameInvisible()
    {
        if (collider != null)
        {
            collider.enabled = false;
        }
    }

    public virtual void OnBecameVisible()
    {
        if (collider != null)
        {
            collider.enabled = true;
        }
    }
}

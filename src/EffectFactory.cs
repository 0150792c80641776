/*
 * Pools effect objects per EFFECT_TYPE. CreateEffect pops a parked object from that type's stack,
 * or instantiates the prefab at the enum's index. RecycleEffectObj deactivates the object after a
 * delay, parents it under this factory and pushes it back. The type is read back from the object's
 * name, so a created effect must keep the name it was given.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 特效工厂：按 EFFECT_TYPE 生成特效，回收后重复使用
/// </summary>
public class EffectFactory : MonoBehaviour
{
	public static EffectFactory m_pInstance = null;

	/// <summary>
	/// 特效预设，按 EFFECT_TYPE 的值排列
	/// </summary>
	public GameObject[] m_EffectPrefabLst;

	private IDictionary<EFFECT_TYPE, Stack<GameObject>> freeEffectMap = new Dictionary<EFFECT_TYPE, Stack<GameObject>>();

	void Awake()
	{
		m_pInstance = this;
	}

	public GameObject CreateEffect(EFFECT_TYPE _type)
	{
		GameObject effect;
		if (freeEffectMap.ContainsKey(_type) && freeEffectMap[_type].Count > 0)
		{
			effect = freeEffectMap[_type].Pop();
			// The object is detached from the factory, where recycle parented it, before being
			// reactivated.
			effect.transform.parent = null;
			effect.SetActive(true);
		}
		else
		{
			effect = (GameObject)Instantiate(m_EffectPrefabLst[(int)_type]);
			effect.name = _type.ToString();
		}
		return effect;
	}

	public GameObject CreateEffect(EFFECT_TYPE _type, Vector3 _pos, Quaternion _rot)
	{
		GameObject effect = CreateEffect(_type);
		effect.transform.position = _pos;
		effect.transform.rotation = _rot;
		return effect;
	}

	/// <summary>
	/// _delay 秒后回收特效
	/// </summary>
	public void RecycleEffectObj(GameObject _effect, float _delay)
	{
		StartCoroutine(recycle(_effect, _delay));
	}

	private IEnumerator recycle(GameObject _effect, float _delay)
	{
		// The coroutine runs on this component, so it does not resume if the factory's object is
		// deactivated or destroyed before the delay ends.
		yield return new WaitForSeconds(_delay);
		_effect.SetActive(false);
		_effect.transform.parent = transform;
		EFFECT_TYPE type = ExMethod.Convert2EnumType<EFFECT_TYPE>(_effect.name);
		if (!freeEffectMap.ContainsKey(type))
		{
			freeEffectMap.Add(type, new Stack<GameObject>());
		}
		freeEffectMap[type].Push(_effect);
	}
}

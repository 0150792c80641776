/*
 * Pools weapons per WeaponType. GetWeapon takes the oldest pooled instance for the type or
 * instantiates the prefab when none is pooled. CollectWeapon hides an instance and appends it to
 * its type's list, either at once or after a delay through a coroutine that resets it first. The
 * pool dictionary is created in Start, so neither call works before Start has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

class WeaponManager : MonoBehaviour {
	public static WeaponManager m_pIns = null;
	public List<GameObject> PrefabLst = new List<GameObject>();
	private IDictionary<WeaponType, IList<Weapon>> weaponMap;

	private void Awake() {
		m_pIns = this;
	}

	private void Start() {
		init ();
	}

	private void init () {
		weaponMap = new Dictionary<WeaponType, IList<Weapon>> ();
	}

	public Weapon GetWeapon(WeaponType _weaponType) {
		// The enum value is used as a list index, so PrefabLst must be ordered to match the
		// WeaponType values.
		GameObject prefab = PrefabLst [(int) _weaponType];
		Weapon weapon = null;
		if (weaponMap.ContainsKey (_weaponType) && weaponMap[_weaponType] != null && weaponMap[_weaponType].Count > 0) {
			weapon = weaponMap[_weaponType][0];
			weaponMap[_weaponType].RemoveAt(0);
		}
        if (weapon == null) {
            GameObject weaponObj = (GameObject)GameObject.Instantiate(prefab, Vector3.zero,
                prefab.transform.localRotation);
            weapon = weaponObj.GetComponent<Weapon>();
        }
        return weapon;
    }

	public void CollectWeapon(Weapon _weapon) {
		// There is no duplicate check, so a weapon collected twice is listed twice.
		if (!weaponMap.ContainsKey (_weapon.WeaponType)) {
			IList<Weapon> lst = new List<Weapon>();
			lst.Add(_weapon);
			weaponMap.Add(_weapon.WeaponType, lst);
		} else {
			weaponMap[_weapon.WeaponType].Add(_weapon);
		}
		_weapon.gameObject.SetActive (false);
	}

	private IEnumerator delayCollect(Weapon _weapon, float _timeDelay) {
		yield return new WaitForSeconds (_timeDelay);
		_weapon.Reset ();
		CollectWeapon (_weapon);
	}

	public void CollectWeapon(Weapon _weapon, float _timeDelay) {
		StartCoroutine (delayCollect(_weapon, _timeDelay));
	}
}

/*
 * Chooses this hero's weapon type and equips it. CreateWeapon hides any weapon still under the
 * "WeaponRoot1" anchor, takes a weapon from WeaponManager and parents it there. Attack also
 * schedules the weapon's return to the pool after 2 seconds, and ThrowAwayWeapon launches the
 * weapon that Attack last created.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew;
using RoleLogicNew = GameLogicNew.RoleLogicNew;

public class Hero : MonoBehaviour {
	private static readonly IDictionary<int, WeaponType> heroWeaponMap = new Dictionary<int, WeaponType> {
		{RoleLogicNew.HeroType.BHSon, WeaponType.BigHeadWeapon},
		{RoleLogicNew.HeroType.BHFather, WeaponType.DadWeapon},
		{RoleLogicNew.HeroType.BHMother, WeaponType.MumWeapon},
		{RoleLogicNew.HeroType.Sugar, WeaponType.CottonCandyWeapon},
		{RoleLogicNew.HeroType.XiaoMing, WeaponType.XiaoMingWeapon},
		{RoleLogicNew.HeroType.MeiXian, WeaponType.MeiXianWeapon},
		{RoleLogicNew.HeroType.IronFaceMan, WeaponType.IronFaceManWeapon}
	};

	public int HeroType = 0;
	public List<WeaponType> WeaponTypeLst = new List<WeaponType>();
	private Weapon weapon = null;
	private GameObject weaponRoot = null;

	private void OnEnable() {
		if (weaponRoot == null)
			weaponRoot = GameObject.FindGameObjectWithTag("WeaponRoot1");
	}

	/// <summary>
	/// Hero types missing from heroWeaponMap fall back to BigHeadWeapon.
	/// </summary>
	private WeaponType computeCurWeaponType() {
		return heroWeaponMap.GetValueByKey(HeroType, WeaponType.BigHeadWeapon);
	}

	public Weapon CreateWeapon(float _attack = 1) {
		
		// The anchor is looked up lazily here in case OnEnable has not set it.
		if (weaponRoot == null)
			weaponRoot = GameObject.FindGameObjectWithTag("WeaponRoot1");

		//状态有变化
		Weapon weapon0 = weaponRoot.GetComponentInChildren<Weapon>();
		// Reset detaches the old weapon from the anchor, so it no longer counts among the anchor's
		// children.
		if (weapon0 != null) {
			weapon0.Reset();
			weapon0.gameObject.SetActive(false);
		}
		Weapon weapon = WeaponManager.m_pIns.GetWeapon (this.computeCurWeaponType ());			
		weapon.Init (weaponRoot.transform, _attack);
		return weapon;
        }

	public void Attack(float _attack = 1) {
		weapon = CreateWeapon (_attack);
		if (weapon == null) {
			Debug.LogError("weapon is null !!!!");
		}
		//自动回收武器
		WeaponManager.m_pIns.CollectWeapon (weapon, 2f);
    }

    public void ThrowAwayWeapon() {
		weapon.ThrowAway ();
	}

    /// <summary>
    /// This hides the current weapon without pooling it. The 2-second collect scheduled by Attack
    /// still returns it to the pool later.
    /// </summary>
    public void immediatelyCollect() {
        if (weapon != null) {
            weapon.Reset();
            weapon.gameObject.SetActive(false);
        }
    }
}

/*
 * Handles one throwable weapon. Init parents it to an anchor as a kinematic trigger, ThrowAway
 * detaches it and launches it with a physics force, and OnCollisionEnter picks the effect of a hit
 * by the other object's tag and usually hides the weapon. Reset restores the held physics state
 * and is called from Init and from pooling code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(BoxCollider))]
public class Weapon : MonoBehaviour {
	public WeaponType WeaponType;
	public Vector3 ForceDirect = new Vector3(0, 0, 10);
	public float ForceValue = 200;
	public GameObject WeaponSpecialEffect;

	private static readonly string[] obstacleTag = {
		"BridgeLong",
		"BridgeSea",
		"Bridge",
		"CarMoving",
		"CarStill",
		"FlowerBed",
		"IndicatorBoard",
		"SpilingLong"	,
		"SpilingShort",
		"SpilingLongStatic",
		"SpilingShortStatic",
		"Car"
	};

	private IDictionary<WeaponType, float> deltaXMap = new Dictionary<WeaponType, float> {
		{global::WeaponType.DadWeapon, -0.2f},
		{global::WeaponType.MumWeapon, 0.2f}
	};

	public float Attack { get; private set; }

	public virtual void ThrowAway(object param = null) {
		gameObject.SetActive (true);
		WeaponSpecialEffect.SetActive (true);
		// The offset is applied while the weapon is still parented, so it is in the anchor's local
		// space: -0.2 for DadWeapon, 0.2 for MumWeapon, and the 0f fallback for other types.
		transform.localPosition = new Vector3 (transform.localPosition.x + deltaXMap.GetValueByKey(WeaponType, 0f), transform.localPosition.y, transform.localPosition.z);
		// Detaching keeps the world position, so the next line sets the world rotation to
		// identity.
		transform.parent = null;
		transform.localRotation = Quaternion.identity;
		transform.rigidbody.isKinematic = false;
		// The defaults give (0,0,10) * speed * 180, so at speed 1 the force is (0,0,1800). The
		// push grows linearly with game speed.
		transform.rigidbody.AddForce (ForceDirect * (SpeedManager.m_pIns.speed * (ForceValue-20)));
        transform.collider.isTrigger = false; 
	}

	public virtual void Init(Transform _parentTrans, float _attack) {
		Reset ();
		gameObject.SetActive (true);
		transform.parent = _parentTrans;
		transform.localPosition = Vector3.zero;
		transform.localEulerAngles = Vector3.zero;
		// While held, forces don't move the weapon, and as a trigger it raises no
		// OnCollisionEnter. ThrowAway clears both.
		transform.rigidbody.isKinematic = true;
        transform.collider.isTrigger = true; 
		Attack = _attack;
	}

	public virtual void Reset() {
		transform.parent = null;
		transform.rigidbody.isKinematic = true;
        transform.collider.isTrigger = true; 
		WeaponSpecialEffect.SetActive (false);
	}

	void OnCollisionEnter(Collision collisionInfo) {
		// Tags are tested in order and the first match wins. The hiding branches only deactivate
		// the weapon and leave pooling to WeaponManager's delayed CollectWeapon.
		if(System.Array.IndexOf(obstacleTag, collisionInfo.transform.tag) != -1 || collisionInfo.transform.tag.StartsWith("SeaObstacle")) {
			//播放Destroy动画
			GameObject destroyObj = EffectFactory.m_pInstance.CreateEffect (EFFECT_TYPE.EFFECT_HIT_OBSTACLE, collider.transform.position + new Vector3(0, 0, -0.5f), Quaternion.identity);
			GameObject.Destroy (destroyObj, 1);
			gameObject.SetActive (false);


		} else if (collisionInfo.transform.CompareTag ("Death")) {
			// The cast truncates, so an Attack of 1.9 deals 1.
			BossLogicManager.m_pIns.CurBossLogic.BeAttack((int) Attack);
			gameObject.SetActive (false);
        } else if(collisionInfo.collider.CompareTag("BossWeapon")) {
            collisionInfo.transform.GetComponent<BossWeapon>().BeHit(0);
            gameObject.SetActive(false);
		} else if (collisionInfo.collider.CompareTag ("Player")) {
		    collider.enabled = false;
            collider.enabled = true;
        } else if (collisionInfo.transform.tag.StartsWith("TriggerEnter")) {
			gameObject.SetActive (false);
		} else if (collisionInfo.transform.tag.StartsWith("BounceTrick") || collisionInfo.transform.tag.StartsWith("AccelerateTrick")) {
			// Only this collider pair stops colliding, and the weapon keeps flying.
			Physics.IgnoreCollision(collisionInfo.collider, this.collider);
		}
	}
}

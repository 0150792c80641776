/*
 * A still obstacle that breaks when the role dashes or its helper collider reports a hit. It then
 * disables its collider, spawns a crash effect and hides its root.
 */
using UnityEngine;

public class ObstacleFlowerBed : ObstacleStill {
	public RoadHelpCollider HelpCollider;
	public Collider SelfCollider;
	
	public override void ColliderLogic(){
		if(RoleControl.m_pIns.m_bDash || HelpCollider.GetBeHit()){
			SelfCollider.enabled = false;
			GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_CRASHOBSTACLE);
			obj.transform.parent = this.ThisRoot.transform;
			obj.transform.localPosition = new Vector3(0, 0.8f, 0);
			obj.transform.parent = null;
			ThisRoot.SetActive(false);
		}
	}
	
	void OnEnable(){
		SelfCollider.enabled = true;
	}
}

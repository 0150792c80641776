/*
 * A moving obstacle with a 60-unit trigger distance and a speed of 8. It breaks on a helper
 * collider hit and is restored when enabled.
 */
using UnityEngine;

public class ObstacleMovingCar : ObstacleMove {

	public RoadHelpCollider HelpCollider;
	public Collider SelfCollider;
	public override void Init ()
	{
		TriggerMoveLength = 60;
		MoveRate = 8;
	}
	
	public override void ColliderLogic ()
	{
		if(HelpCollider.GetBeHit()){
			SelfCollider.enabled = false;
			GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_CRASHOBSTACLE);
			obj.transform.parent = this.ThisRoot.transform;
			obj.transform.localPosition = new Vector3(0, 1, 0);
			obj.transform.parent = null;
			ThisRoot.SetActive(false);
		}
	}
	
	void OnEnable(){
		MoveFlag = false;
		SelfCollider.enabled = true;
	}
	
	void OnCollisionEnter (Collision collisionInfo)
	{
		if(collisionInfo.transform.tag.StartsWith("TriggerEnter"))
		{
			// Contact with an object whose tag starts with "TriggerEnter" pushes the car 30 units
			// further along local z.
			transform.localPosition = transform.localPosition + new Vector3(0, 0, 30f);
		}
	}
}

/*
 * A moving obstacle that also spins around CenterPoint while it moves and breaks on a helper
 * collider hit.
 */
using UnityEngine;

public class ObstacleSpilingLong : ObstacleMove {
	public float AngleRate;
	public GameObject CenterPoint;
	public RoadHelpCollider HelpCollider;
	
	public override void Init ()
	{
		TriggerMoveLength = 60;
		MoveRate = 12;
		AngleRate = 150;
	}
	
	public override void MoveLogic ()
	{
		// RotateAround takes degrees, so 150 per second over a 0.02 s frame turns the obstacle 3
		// degrees.
		transform.RotateAround(this.CenterPoint.transform.position, Vector3.left, this.AngleRate * Time.deltaTime);
	}
	
	public override void ColliderLogic ()
	{
		if(HelpCollider.GetBeHit()){
			GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_CRASHOBSTACLE);
			obj.transform.parent = this.ThisRoot.transform;
			obj.transform.localPosition = new Vector3(0, 0.5f, 0);
			obj.transform.parent = null;
			ThisRoot.SetActive(false);
		}
	}
}

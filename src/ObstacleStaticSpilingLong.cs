/*
 * A still obstacle that spawns a crash effect and hides its root on a helper collider hit.
 */
using UnityEngine;

public class ObstacleStaticSpilingLong : ObstacleStill {

	public RoadHelpCollider HelpCollider;
	public override void ColliderLogic ()
	{
		if(HelpCollider.GetBeHit()){
			GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_CRASHOBSTACLE);
			// Parenting first lets the local offset place the effect 0.5 above the root. Detaching
			// it keeps it active after the root is hidden.
			obj.transform.parent = this.ThisRoot.transform;
			obj.transform.localPosition = new Vector3(0, 0.5f, 0);
			obj.transform.parent = null;
			ThisRoot.SetActive(false);
		}
	}
	
	
}

/*
 * Base for obstacles that start moving toward negative z once the destination comes within
 * TriggerMoveLength. Collision checks run every frame while the obstacle is visible, even when the
 * game is paused. Movement stops while paused or offscreen.
 */
using UnityEngine;

public abstract class ObstacleMove : ObstacleBase {
	public float TriggerMoveLength;
	public float MoveRate;
	public bool MoveFlag;
	public Transform DestTrans;
	protected bool activeState = true;
	/// <summary>
	/// This latches: once set, MoveFlag stays on until OnEnable clears it.
	/// </summary>
	public void DetectDistance(Vector3 _dest){
		
		if(!MoveFlag && Vector3.Distance(transform.position, _dest) <= TriggerMoveLength){
			MoveFlag = true;
		}
	}
	
	public void Update(){
		if(!activeState) return;
		ColliderLogic();
		if(GameUIController.m_pIns.m_PauseGame) return;
		if(DestTrans != null){
			DetectDistance(DestTrans.position);
		}
		if(MoveFlag){
			Move();
			MoveLogic();	
		}
	}
	
	public override void SetDestTrans (Transform _trans)
	{
		DestTrans = _trans;
	}
	
	public virtual void OnEnable(){
		MoveFlag = false;
	}
	
	/// <summary>
	/// Example: a MoveRate of 8 and a 0.02 s frame move the obstacle 0.16 units.
	/// </summary>
	public virtual void Move(){
		transform.position = new Vector3(transform.position.x,
		                                 transform.position.y,
		                                 transform.position.z - (MoveRate * Time.deltaTime));
	}
	public virtual void MoveLogic(){
		
	}
	
	public virtual void OnBecameInvisible()
	{
		activeState = false;
		if(collider != null){
			collider.enabled = false;
		}
	}
	
	public virtual void OnBecameVisible()
	{
		activeState = true;
		if(collider != null){
			collider.enabled = true;
		}
	}
}

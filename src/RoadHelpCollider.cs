/*
 * Other code reads and sets the flag through SetBeHit. Each OnEnable clears the flag and turns the
 * collider back on.
 */
using UnityEngine;

//障碍物上的受击碰撞器：主角撞上后记下，障碍物据此碎掉；从对象池重新取出时复原
public class RoadHelpCollider : MonoBehaviour {
	private bool m_bBeHit = false;

	void OnEnable(){
		m_bBeHit = false;
		collider.enabled = true;
	}

	public bool GetBeHit(){
		return m_bBeHit;
	}

	public void SetBeHit(bool _beHit){
		m_bBeHit = _beHit;
	}
}

/*
 * Disables the collider while the object's renderer is offscreen and enables it again when it is
 * visible.
 */
using UnityEngine;

// optimize for critic
public class OptimizeCollider : MonoBehaviour {
	void OnBecameInvisible(){
		if(collider != null){
			collider.enabled = false;
		}
	}
	
	void OnBecameVisible(){
		if(collider != null){
			collider.enabled = true;
		}
	}
	
}

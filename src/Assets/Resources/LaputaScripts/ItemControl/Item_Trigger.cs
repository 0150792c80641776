/*
 * Pickup trigger on a scene object. When a Player-tagged collider enters, it plays pickup sounds,
 * passes ItemType to RoleLogic.AddItem, spawns an effect below and ahead of the object and
 * destroys RootObj. Other colliders are told to ignore this one, and the collider is turned off
 * while off-screen.
 */
using UnityEngine;

public class Item_Trigger : MonoBehaviour
{
	public GameObject RootObj;
	public int ItemType;

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			SoundController.m_pIns.PlaySoundByName("GetProp");

			int tSoundIndex = 0;
			// Integer Random.Range leaves out 3, so the hero sound is PickUp1 or PickUp2.
			tSoundIndex = Random.Range(1, 3);
			RoleRunLogic.m_pIns.PlayHeroSound("PickUp" + tSoundIndex);
			RoleLogic.m_pIns.AddItem(ItemType);
			GameObject effect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_GET_ITEM
				,transform.position + new Vector3(0, -1, 3)
				,transform.rotation
				);

			Destroy(RootObj);
		}
		else
		{
			// 忽略其他物体和当前碰撞体的碰撞
			Physics.IgnoreCollision(other, gameObject.collider);
		}
	}

	private void OnBecameInvisible()
	{
		if (collider != null)
		{
			collider.enabled = false;
		}
	}

	private void OnBecameVisible()
	{
		if (collider != null)
		{
			collider.enabled = true;
		}
	}
}

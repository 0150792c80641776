/*
 * While ActiveState is set and Reset has supplied a model, each frame's horizontal movement of the
 * first touch turns the model about its Y axis. Reset also clears the model's rotation.
 */
using UnityEngine;

/// <summary>
/// 角色面板上展示的英雄模型：面板打开时可用手指左右拖动旋转
/// </summary>
public class RoleModel : MonoBehaviour
{
	public static RoleModel m_pIns = null;

	public bool ActiveState = false;
	public float RotateSpeed = 0.5f;

	private Transform modelTrans;

	void Awake ()
	{
		m_pIns = this;
	}

	public void Reset (Transform _modelTrans)
	{
		modelTrans = _modelTrans;
		modelTrans.localRotation = Quaternion.identity;
	}

	void Update ()
	{
		if (!ActiveState || modelTrans == null || Input.touchCount == 0) {
			return;
		}
		modelTrans.Rotate (0f, -Input.GetTouch (0).deltaPosition.x * RotateSpeed, 0f);
	}
}

/*
 * Plays the look-back clip once, cross-fading from the current animation. It does so only while
 * RoleControl reports the role as running and not in the air.
 */
using UnityEngine;

/// <summary>
/// 角色奔跑中回头看一眼（动画事件 _event_lookhead_start/_end 做表情）
/// </summary>
public class RoleLookBack : MonoBehaviour
{
	public static RoleLookBack m_pIns = null;

	private static readonly string animName_LookBack = "LookBack";

	void Awake ()
	{
		m_pIns = this;
	}

	public void LookBack ()
	{
		if (RoleControl.m_pIns.m_characterState != CharacterState.Running || RoleControl.m_pIns.BeInAir) {
			return;
		}
		RoleControl.m_pIns.m_animation [animName_LookBack].wrapMode = WrapMode.Once;
		RoleControl.m_pIns.m_animation.CrossFade (animName_LookBack);
	}
}

/// <summary>
/// 处理游戏进行中界面，游戏暂停界面的逻辑.
/// </summary>




using UnityEngine;

public class PausePanelLogic : MonoBehaviour
{
	public static PausePanelLogic m_pIns = null;
	#region GAME WIDGET
	#endregion
	void Awake ()
	{
		m_pIns = this;
	}
	/// <summary>
	/// Opening the pause panel ends any running countdown. The null check covers a pause that
	/// happens before CountDownLogic exists.
	/// </summary>
	void OnEnable ()
	{
		if (CountDownLogic.m_pIns != null) {
			CountDownLogic.m_pIns.CountDownEnd ();
		}
	}

	/// <summary>
	/// Resuming plays the scale tween in reverse, brings back the main panel, restarts the
	/// countdown, and then pushes the pause panel through UILogic.
	/// </summary>
	public void Invoke_BackToGame ()
	{
		transform.GetComponent<TweenScale> ().PlayReverse ();
		UILogic.m_pIns.BringIn (PANEL_NAME.MAIN_PANEL);
		CountDownLogic.m_pIns.CountDownStart ();
		UILogic.m_pIns.PushPanel (PANEL_NAME.PAUSE_PANEL);
		
		SoundController.m_pIns.PlaySoundByName ("Button");
	}


}

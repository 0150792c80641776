/*
 * Counts three seconds down on a label before a paused game resumes. At zero it hides the label,
 * resumes the role's animation and unpauses through GameUIController.
 */
using UnityEngine;

/// <summary>
/// 继续游戏前的倒计时，结束后取消暂停
/// </summary>
public class CountDownLogic : MonoBehaviour
{
	public static CountDownLogic m_pIns = null;

	public UILabel CountDownTxt;

	private static readonly float COUNT_DOWN_TIME = 3f;

	private float timer;
	private bool bCounting = false;

	void Awake ()
	{
		m_pIns = this;
	}

	public void Init ()
	{
		bCounting = false;
		CountDownTxt.gameObject.SetActive (false);
	}

	public void CountDownStart ()
	{
		timer = COUNT_DOWN_TIME;
		bCounting = true;
		CountDownTxt.gameObject.SetActive (true);
		// CeilToInt shows 2.4 s as 3, so the label reads 3, 2, 1 and never 0.
		CountDownTxt.SetText (Mathf.CeilToInt (timer));
	}

	/// <summary>
	/// 中止倒计时，游戏保持暂停
	/// </summary>
	public void CountDownEnd ()
	{
		Init ();
	}

	void Update ()
	{
		if (!bCounting) {
			return;
		}
		timer -= Time.deltaTime;
		if (timer > 0f) {
			CountDownTxt.SetText (Mathf.CeilToInt (timer));
			return;
		}
		Init ();
		RoleControl.m_pIns.ContinueAnim ();
		GameUIController.m_pIns.PauseGame (false);
	}
}

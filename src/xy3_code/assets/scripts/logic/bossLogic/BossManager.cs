/*
 * Builds a BossConfig on Awake and exposes it through the static m_pIns.
 */
using UnityEngine;

public class BossManager : MonoBehaviour {
	public static BossManager m_pIns = null;

	void Awake () {
		m_pIns = this;
		Init ();
	}

	public BossConfig BossConfigInfo{
		get;
		private set;
	}

	public void Init()
	{
		BossConfigInfo = new BossConfig ();
	}
}

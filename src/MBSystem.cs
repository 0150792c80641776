/*
 * Turns the active magic box into gameplay modifiers. Each change of the active type sets at most
 * one of three flags: 1 for score, 2 for coin, 3 for hurt. The GetCur methods scale a value by the
 * level's effect value only while the matching flag is on. Init must run after
 * MagicBoxManager.Init, because it reads that manager's running data.
 */
using UnityEngine;

public class MBSystem : MonoBehaviour {
	public static MBSystem m_pIns = null;
	void Awake(){
		m_pIns = this;
	}
	
	// Use this for initialization
	public void Init () {
		bindListener ();
	}
	public bool ScoreUpFlag{ get; private set; }
	public bool CoinUpFlag{ get; private set; }
	public bool HurtDownFlag{ get; private set; }
	
	/// <summary>
	/// Example: an effect value of 0.2 and a hurt of 7 give (1-0.2)*7 = 5.6, which the int cast
	/// truncates to 5.
	/// </summary>
	public int GetCurHurt(int _hurt){
		if(HurtDownFlag){
			return (int)((1-MagicBoxManager.m_pIns.GetEffectValue(MagicBoxType.MBHurt)) * (float)_hurt);
		}
		return _hurt;
	}
	public int GetCurCoin(int _coin){
		if(CoinUpFlag){
			return (int)((1+MagicBoxManager.m_pIns.GetEffectValue(MagicBoxType.MBCoin)) * (float)_coin);
		}
		return _coin;
	}
	public int GetCurScore(int _score){
		if(ScoreUpFlag){
			return (int)((1+MagicBoxManager.m_pIns.GetEffectValue(MagicBoxType.MBScore)) * (float)_score);
		}
		return _score;
	}
	public float GetCurCoinBuff(){
		if(CoinUpFlag){
			return MagicBoxManager.m_pIns.GetEffectValue(MagicBoxType.MBCoin);
		}
		return 0;
	}
	public float GetCurScoreBuff(){
		if(ScoreUpFlag){
			return MagicBoxManager.m_pIns.GetEffectValue(MagicBoxType.MBScore);
		}
		return 0;
	}
	public void Reset(){
		MagicBoxManager.m_pIns.Reset ();
	}
	
	#region Private Method
	
	/// <summary>
	/// Calls refresh once with the current value first, because the change event only fires on
	/// later changes.
	/// </summary>
	void bindListener(){
		refresh (MagicBoxManager.m_pIns.MBRunningData.CurActiveMB);
		MagicBoxManager.m_pIns.MBRunningData.OnActiveMBChangeEvent += refresh;
	}
	
	void refresh(int _type){
		ScoreUpFlag = false;
		CoinUpFlag = false;
		HurtDownFlag = false;
		if(_type == 1){
			ScoreUpFlag = true;
		}
		else if(_type == 2){
			CoinUpFlag = true;
		}
		else if(_type == 3){
			HurtDownFlag = true;
		}
	}
	
	#endregion
}

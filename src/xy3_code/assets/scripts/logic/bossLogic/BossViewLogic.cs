/*
 * Drives the boss HUD: the HP bar kept over the boss, the segment flags on that bar, the distance
 * readout with a proximity beep, the intro tips and the floating damage text. A new boss reaches
 * SwitchBossIcon, which resets the HUD, shows that boss's icon, lays out the flags and calls
 * CountStart after 0.5 s. Distance updates then flow into OnDistanceChange, and reaching 0 plays
 * the intro once per boss. Update fades the damage text every frame and advances the tip counters
 * only while the hero is not in the air.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossViewLogic : MonoBehaviour {
	public static BossViewLogic m_pIns;
	public UISprite HPSprite;
	public UILabel DistanceTxt;
	public UILabel MiTxt;
	public UISprite BeInBattle;
	public GameObject BeInBattleObj;
	public UISprite BossShowTip;
	public EFFECT_TYPE BeAttackEffectType = EFFECT_TYPE.EFFECT_BOMB_BEHIT;
	public EFFECT_TYPE DieEffectType = EFFECT_TYPE.EFFECT_BOSS_DIE;
	public EFFECT_TYPE DropDieRewardEffectType = EFFECT_TYPE.EFFECT_BOSS_DROPDIEREWARD;	
	public EFFECT_TYPE DropNormalRewardEffectType = EFFECT_TYPE.EFFECT_BOSS_DROPNORMALREWARD;
	public EFFECT_TYPE AvoidEffectType = EFFECT_TYPE.EFFECT_BOSS_SKILLDODGE;	
	public EFFECT_TYPE HeroBeAttackEffectType = EFFECT_TYPE.EFFECT_BOSS_SKILLHURT;
	public Animation AttackTipAnim;
	public Animation RunAwayTipAnim;
	public List<UISprite> BossNameLst;
	/// <summary>
	/// disFar and disNear bound the range in which the countdown is shown and the beep interval is
	/// scaled.
	/// </summary>
	private readonly float disFar = 100;
	private readonly float disNear = 20;
	public Animation BossComingAnim;
	private bool havePlayBossComingAnim;
	private readonly float delayTime = 0.3f;
	private readonly float animTime = 2.0f;
	public AudioClip BossIsCloseClip;
	public AudioClip RandomBossClip;
	public AudioClip DropRewardClip;
	public AudioClip AvoidClip;
	public AudioClip HeroBeAttackClip;
	
	private bool period1Flag = false;
	private int lastFrameCount;
	private Counter showingTimer;
	private Counter attackTimer;
	private Counter runAwayTimer;
	public GameObject RunAwayTipAnimObj;

	public Animation WitchBossAnim;
	public Animation[] BossIconAnim;
	public GameObject[] BossIcon;

	public Transform LeftFlagTrans;
	public Transform RightFlagTrans;
	public GameObject HPFlagPrefab;
	/// <summary>
	/// Flag transforms are reused across bosses. The list only grows; extra flags are deactivated
	/// instead of destroyed.
	/// </summary>
	private IList<Transform> hpSegmengtLst = new List<Transform> ();
	
	private Vector3 nowPos;
	private float timeCounter;
	private static readonly float timeDisappear = 1.0f;
	public UILabel HPTipTxt;

	public Animation BossIsClosedAnim;

	void Awake () {
		m_pIns = this;
	}
	
	void Start () {
		reset ();
	}

	void reset()
	{
		init ();
		ResetPeriod1Flag ();
	}

	public void PlayRandomBossSound()
	{
		SoundController.m_pIns.PlaySound (RandomBossClip);
	}

	public void PlayDropRewardSound()
	{
		SoundController.m_pIns.PlaySound (DropRewardClip);
	}

	public void SetHPPos(Vector3 _pos)
	{		
		// Projects the world point to the screen with the main camera, then back into UI camera
		// space. z is zeroed so the point lands on the UI camera's near plane.
		Vector3 WorldToScreenPoint = Camera.main.WorldToScreenPoint (_pos);
		WorldToScreenPoint.z = 0;
		Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint (WorldToScreenPoint);
		HPSprite.transform.parent.position = pos;
	}
	
	public void ShowHP(float _value, float _scale)
	{		
		// A value of 0 hides the bar. Any other value shows it, with the scale capped at 2.5.
		if (_value != 0) {
			HPSprite.transform.parent.gameObject.SetActive(true);
			HPSprite.SetValue (_value);
			if(_scale >= 2.5f)
				_scale = 2.5f;
			HPSprite.transform.parent.localScale = new Vector3(_scale, _scale, _scale);
		}else{
			HideHP();
		}
	}
	
	public void HideHP()
	{
		HPSprite.transform.parent.gameObject.SetActive (false);
	}

	public void ResetPeriod1Flag()
	{
		period1Flag = false;

	}
	
	public void OnDistanceChange(float _distance)
	{
		OnDistanceChange ((int)_distance);
	}

	int getFrame(int _dis)
	{		
		// Gives the number of frames between beeps, rising with distance. Distance 20 gives 40, 80
		// gives 85 and 100 gives 100. Below 20 the term goes negative and truncates toward zero,
		// so distance 1 gives 26.
		return (int)((_dis - disNear) / (disFar - disNear) * 60.0f) + 40;
	}
	
	public void OnDistanceChange(int _distance)
	{
		// Distances from 1 to 99 show the countdown and beep. Exactly 0 means the boss is in
		// battle. Everything else shows the number without beeping.
		if (_distance < disFar && _distance > 0) {
			DistanceTxt.SetText(_distance);
			MiTxt.alpha = 1;
			BeInBattle.alpha = 0;
			BeInBattleObj.SetActive(false);
			// SwitchBossIcon sets lastFrameCount to 0, so the first beep plays as soon as the
			// frame count exceeds the interval.
			if(Time.frameCount - lastFrameCount >= getFrame(_distance))
			{						
				lastFrameCount = Time.frameCount;
								
				SoundController.m_pIns.PlaySound (BossIsCloseClip);
			}
			if(!havePlayBossComingAnim)
			{
				PlayBossIsClosedAnim();
				havePlayBossComingAnim = true;
			}
		} else if (_distance == 0) {			
			SoundController.m_pIns.StopSound(BossIsCloseClip);
			StopBossIsClosedAnim();								
			DistanceTxt.SetText(string.Empty);			
			MiTxt.alpha = 0;
			BeInBattle.alpha = 1;
			BeInBattleObj.SetActive(true);
			// period1Flag keeps the intro from repeating while the distance stays 0. reset clears
			// it for the next boss.
			if(!period1Flag)
			{
				period1Flag = true;
				 havePlayBossComingAnim = false;
				Invoke("delayShow", 0.5f);				
			}
		}
		else {
			MiTxt.alpha = 1;
			DistanceTxt.SetText(_distance);
			BeInBattle.alpha = 0;
			BeInBattleObj.SetActive(false);
		}
	}

	void delayShow()
	{
		PeriodShow (1);
	}

	private void showShowingTip (bool _active)
	{
		if(_active)
		{
			string bossIndex = (BossLogicManager.m_pIns.Index + 1).ToString();
			// The clip name is built from the 1-based boss index.
			string bossShowingTipAnim = "BossAnim_5." + bossIndex;
			BossComingAnim.Play(bossShowingTipAnim);
			SoundController.m_pIns.PlaySoundByName("Sprint");
			StartCoroutine(delayShowingAnim());
		}
	}


	
	IEnumerator delayShowingAnim(){
		// Each tip coroutine waits 0.3 s, then creates or resets its counter to 2 s and starts it.
		yield return new WaitForSeconds(delayTime);
		if(showingTimer == null){
			showingTimer = new Counter(animTime);
		}else{
			showingTimer.Reset(animTime);
		}
		showingTimer.StartCount();
	}
	
	void showingCount(){
		if (showingTimer != null) {
			// The counter only advances while CountEnd is true. Alpha is 1 minus
			// CounterObj/Condition, so CounterObj 0.5 with Condition 2 gives 0.75. Past Condition,
			// both sprites are hidden and the count stops.
			if(!showingTimer.CountEnd)
			{
				return;
			}
			showingTimer.Update(Time.deltaTime);
			if(showingTimer.CounterObj > showingTimer.Condition){
				BossNameLst[BossLogicManager.m_pIns.Index].alpha = 0;
				BossShowTip.alpha = 0;
				showingTimer.StopCount();
			}else{
				BossNameLst[BossLogicManager.m_pIns.Index].alpha = 1 - showingTimer.CounterObj / showingTimer.Condition;
				BossShowTip.alpha = 1 - showingTimer.CounterObj / showingTimer.Condition;
			}
		}
	}

	private void showAttackTip (bool _active)
	{
		if(_active)
		{
			// Invoke finds the method by this exact string, so it must match the method name as
			// spelled.
			Invoke("shwoAttackAnim", 1.0f);
			StartCoroutine(delayAttackAnim());
		}
	}

	void shwoAttackAnim()
	{
		AttackTipAnim.Play ();
	}
	
	IEnumerator delayAttackAnim(){
		yield return new WaitForSeconds(delayTime);
		if(attackTimer == null){
			attackTimer = new Counter(animTime);
		}else{
			attackTimer.Reset(animTime);
		}
		attackTimer.StartCount();
	}
	
	
	void attackCount(){
		if (attackTimer != null) {
			if(!attackTimer.CountEnd)
			{
				return;
			}
			attackTimer.Update(Time.deltaTime);
			if(attackTimer.CounterObj > attackTimer.Condition){
				attackTimer.StopCount();
			}else{
			}
		}
	}

	private void showRunAwayTip (bool _active)
	{
		if(_active)
		{
			RunAwayTipAnimObj.SetActive(true);
			StartCoroutine("PlayRunAwayTipAnim");
			StartCoroutine(delayRunAwayAnim());
		}
	}

	IEnumerator PlayRunAwayTipAnim(){
		RunAwayTipAnim.Play ();
		yield return null;
	}
	
	IEnumerator delayRunAwayAnim(){
		yield return new WaitForSeconds(delayTime);
		if(runAwayTimer == null){
			runAwayTimer = new Counter(animTime);
		}else{
			runAwayTimer.Reset(animTime);
		}
		runAwayTimer.StartCount();
	}
	
	
	void runAwayCount(){
		if (runAwayTimer != null) {
			if(!runAwayTimer.CountEnd)
			{
				return;
			}
			runAwayTimer.Update(Time.deltaTime);
			if(runAwayTimer.CounterObj > runAwayTimer.Condition){
				runAwayTimer.StopCount();
			}else{
			}
		}
	}
	
	public void PeriodShow(int _period)
	{
		// Period 1 is the intro, 2 the attack tip and 3 the run-away tip. The calls that pass
		// false do nothing, and any other value does nothing.
		if (_period == 1) {
			showShowingTip (true);
			showAttackTip(false);
			showRunAwayTip(false);
		}else if(_period == 2){
			showShowingTip (false);
			showAttackTip(true);
			showRunAwayTip(false);
		}else if(_period == 3){
			showShowingTip (false);
			showAttackTip(false);
			showRunAwayTip(true);
		}
	}


	void init()
	{		
		HideHP ();		
		// BossIcon is indexed by BossNameLst's count, so it needs at least as many entries.
		for (int i = 0; i < BossNameLst.Count; i++) {			
			BossNameLst[i].alpha = 0;
			BossIcon[i].SetActive(false);
		}
		BossShowTip.alpha = 0;		
		for(int i = 0, max = WitchBossAnim.transform.childCount; i < max; i++)
		{
			WitchBossAnim.transform.GetChild(i).gameObject.SetActive(false);
		}
		RunAwayTipAnimObj.SetActive (false);
	}

	void Update () {
		hpTipUpdate ();
		// The damage text keeps fading in the air, but the tip counters pause.
		if (FlyControl.m_pIns.BeInAir)
			return;
		runAwayCount ();
		attackCount ();
		showingCount ();
	}

	public void SwitchBossIcon(int _index,int _hpSegmentCount)
	{
		reset ();
		OnDistanceChange (BossLogicManager.m_pIns.CurBossLogic.Distancer.Condition);
		PlayRandomBossSound ();
		WitchBossAnim.Play();
		BossIcon [_index].SetActive (true);
		BossIconAnim [_index].Play ();
		// delayStart calls BossLogicManager.CountStart after 0.5 s, starting the boss once its
		// icon is shown.
		Invoke ("delayStart", 0.5f);
		setHPSegment (_hpSegmentCount);
		lastFrameCount = 0;
		havePlayBossComingAnim = false;
		StopBossIsClosedAnim();
	}

	public void HideAllBossIcon ()	
	{
		init ();
		DistanceTxt.color = new Color (DistanceTxt.color.r, DistanceTxt.color.g, DistanceTxt.color.b, 0);
		MiTxt.gameObject.SetActive(false);		
		BeInBattle.alpha = 0;		
		BeInBattleObj.SetActive(false);
	}

	/// <summary>
	/// Takes per-segment HP fractions; BossLogicManager calls this overload. It makes the distance
	/// text visible again after HideAllBossIcon faded it out.
	/// </summary>
	public void SwitchBossIcon(int _index, IList<float> _lst)
	{	
		reset ();
		DistanceTxt.color = new Color (DistanceTxt.color.r, DistanceTxt.color.g, DistanceTxt.color.b, 1);
		MiTxt.gameObject.SetActive(true);
		OnDistanceChange (BossLogicManager.m_pIns.CurBossLogic.Distancer.Condition);
		PlayRandomBossSound ();
		WitchBossAnim.Play();
		BossIcon [_index].SetActive (true);
		BossIconAnim [_index].Play ();
		Invoke ("delayStart", 0.5f);
		setHPSegment (_lst);
		lastFrameCount = 0;
		havePlayBossComingAnim = false;
		StopBossIsClosedAnim();
	}

	void delayStart ()
	{
		BossLogicManager.m_pIns.CountStart ();
	}

	void setHPSegment(int _segment)
	{
		// N segments need N-1 flags between the end markers. With a bar 300 wide and 3 segments,
		// flags go at 100 and 200 from the left.
		if (_segment < 2) {
			MyDebug.LogError("HP Segment Count Error!!");
			return;
		}

		foreach (Transform var in hpSegmengtLst) {
			var.gameObject.SetActive(false);
		}

		float totalLen = RightFlagTrans.localPosition.x - LeftFlagTrans.localPosition.x;
		float singleLen = totalLen / _segment;

		for (int i = 0; i < _segment - 1; i++) {
			if(hpSegmengtLst.Count > i)
			{
				Transform trans = hpSegmengtLst[i];	
				trans.localPosition = LeftFlagTrans.localPosition + new Vector3(singleLen * (i+1), 0, 0);
				trans.gameObject.SetActive(true);
			}else{
				GameObject tmp = (GameObject)Instantiate(HPFlagPrefab);						
				hpSegmengtLst.Add(tmp.transform);
				tmp.transform.parent = LeftFlagTrans.parent;
				tmp.transform.localRotation = LeftFlagTrans.localRotation;
				tmp.transform.localScale = LeftFlagTrans.localScale;
				tmp.transform.localPosition = LeftFlagTrans.localPosition + new Vector3(singleLen * (i+1), 0, 0);
			}
		}
	}


	void setHPSegment (IList<float> _lst)
	{
		foreach (Transform var in hpSegmengtLst) {
			var.gameObject.SetActive(false);
		}
		
		float totalLen = RightFlagTrans.localPosition.x - LeftFlagTrans.localPosition.x;
		float rate = 0;		
		// Flags sit at the running sum of the fractions, and the last fraction is skipped because
		// it ends at the right marker. With {0.5,0.3,0.2} and width 200, flags go at 100 and 160.
		for (int i = 0; i < _lst.Count - 1; i++) {
			rate += _lst[i] * totalLen;
			Vector3 pos = LeftFlagTrans.localPosition + new Vector3(rate, 0, 0);
			if(hpSegmengtLst.Count > i)
			{
				Transform trans = hpSegmengtLst[i];	
				trans.localPosition = pos;
				trans.gameObject.SetActive(true);
			}else{
				GameObject tmp = (GameObject)Instantiate(HPFlagPrefab);						
				hpSegmengtLst.Add(tmp.transform);
				tmp.transform.parent = LeftFlagTrans.parent;
				tmp.transform.localRotation = LeftFlagTrans.localRotation;
				tmp.transform.localScale = LeftFlagTrans.localScale;
				tmp.transform.localPosition = pos;
			}
		}
	}

	void hpTipUpdate ()
	{	
		// Non-empty text means a tip is showing. After 1 s it is cleared and its alpha reset to 1
		// for the next tip.
		if (!HPTipTxt.text.Equals(string.Empty)) {
			if(timeCounter >= timeDisappear){
				timeCounter = 0;
				HPTipTxt.SetText(string.Empty);
				setAlpha(1);
			}else{
				timeCounter += Time.deltaTime;
				if(HPTipTxt.color.a > 0)
				{
					// Alpha falls linearly, for example to 0.75 after 0.25 s, while the text
					// drifts up 0.002 world units each frame.
					setAlpha((timeDisappear - timeCounter)/timeDisappear);
					nowPos += new Vector3(0, 0.002f, 0);
					HPTipTxt.transform.position = nowPos;
				}else{
					setAlpha(0);
				}
			}
		}
	}
		
	public void ShowHPTip (Transform _trans, string _txt)
	{		
		Vector3 WorldToScreenPoint = Camera.main.WorldToScreenPoint (_trans.position);
		WorldToScreenPoint.z = 0;
		Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint (WorldToScreenPoint);
		HPTipTxt.transform.position = pos;
		nowPos = pos;
		// The text is shown with a leading minus, as a damage value.
		HPTipTxt.SetText("-" + _txt);
		timeCounter = 0;
		setAlpha(1);
		
	}

	void setAlpha (float _alpha)
	{
		HPTipTxt.color = new Color (HPTipTxt.color.r, HPTipTxt.color.g, HPTipTxt.color.b, _alpha);
	}

	public void PlayBossIsClosedAnim ()
	{
		BossIsClosedAnim.Play ();	
		// The distance text turns red while the close animation plays and goes back to white when
		// it stops.
		DistanceTxt.color = Color.red;	
	}

	public void StopBossIsClosedAnim ()
	{
		BossIsClosedAnim.Stop ();
		DistanceTxt.color = Color.white;
	}

}

/*
 * Drives the score multiplier: a progress bar animated toward target values, the level label, and
 * the factor applied to scores. Progress and the multiple are stored in RoleRunLogic's statistics.
 * AddMultiple and ReduceMultiple change them, while UpdateMultipleProBar and UpdateMultileNumber
 * drive the display. MultipleNumber is a 1-based level that selects kills per level and the score
 * factor. ScoreMultiplyMultiple uses nowMultiple, which follows a level change 1.8 s later.
 */
using UnityEngine;
using System;

public class ScoreMultipleLogic : MonoBehaviour
{
	/// <summary>
	/// One 0.01 step every 0.03 s, so a full bar from 0 to 1 fills in about 3 seconds.
	/// </summary>
	private static float ADDVALUE = 0.01f;
	public NGUIProgressBar MultipleProgressBar;				//倍数进度条
	public UILabel MultipleTxt;								//显示的倍数

	public Animation MultipleAnim;							//倍数字体动画
	public Animation XMultipleAnim;							//X倍数字体动画

	public GameObject EffectRoot;							//倍数特效Root
	
	public UILabel MultipleNumberTxt;						//倍数
	private float timer = 0;
	private float nowValue = 0;
	private float toValue = 0;

	/// <summary>
	/// The 1-based level.
	/// </summary>
	public int MultipleNumber = 0;
	private bool startUpdateMultipleProBar = false;
	private bool startReduceMultipleProBar = false;

	private bool needUpdateMulitpleNumber = false;			//是否需要刷新倍数数值
	private bool needUpOneMulitpleNumber = false;			//是否需要加一倍

	private float tMultipleAddNumber = 0;					//加倍速
	/// <summary>
	/// The 1-based level that scores are multiplied by.
	/// </summary>
	private int nowMultiple = 0;							//当前生效的倍数
	
	/// <summary>
	/// Kills needed per level: level 1 needs 3, and level 8 onward needs 10.
	/// </summary>
	private static readonly int[] monsterNeedEachLevel =new int[]
	{
		3,4,5,6,7,8,9,10,10,10,
		10,10,10,10,10,10,10,10,10,10,
		10,10,10,10,10,10,10,10,10
	};
	
	/// <summary>
	/// Score factor per level: level 1 is ×1 and level 3 is ×1.4.
	/// </summary>
	private static readonly float[] multipleOfLevel =new float[]
	{
		1f,1.2f,1.4f,1.6f,1.8f,2f,2.2f,2.4f,2.6f,2.8f,3f,3.2f,3.4f,3.6f,3.8f,4f,4.2f,4.4f,4.6f,4.8f,5f,5.2f,5.4f,5.6f,5.8f,6f,6.2f,6.4f,6.6f,6.8f
	};
	
	public static ScoreMultipleLogic m_pIns = null;
	
	private void Awake()
	{
		m_pIns = this;
	}
	
	/// <summary>
	/// 更新倍数进度条
	/// </summary>
	/// <param name='_value'>
	/// _value.
	/// </param>
	public void UpdateMultipleProBar(float _value)
	{
		// A target below a non-zero bar starts the shrink animation. Otherwise any non-zero target
		// grows the bar, and a target of 1 means the bar will roll over when full.
		if(_value < nowValue && nowValue != 0)
		{
			startUpdateMultipleProBar = false;
			timer = 0;
			toValue = _value;
			startReduceMultipleProBar = true;
		}
		else
		{
			if(_value != 0)
			{
				if(_value == 1)
				{
					needUpOneMulitpleNumber = true;
				}
				startReduceMultipleProBar = false;
				timer = 0;
				toValue = _value;
				startUpdateMultipleProBar = true;
			}
		}
	}
	
	
	/// <summary>
	/// 更换倍数
	/// </summary>
	/// <param name='_multipleNum'>
	/// _multiple num.
	/// </param>
	public void UpdateMultileNumber(int _multipleNum)
	{
		// The effect and the delayed label change happen when the growing bar next reaches its
		// target.
		MultipleNumber = _multipleNum;
		needUpdateMulitpleNumber = true;
		computeAddNumber();
		//修改倍数
		MultipleNumberTxt.SetText("X" + multipleOfLevel[nowMultiple]);
	}
	
	/// <summary>
	/// 开始时更新倍数为原始倍数
	/// </summary>
	/// <param name='_multipleNum'>
	/// _multiple num.
	/// </param>
	public void StartGameUpdateMultileNumber(int _multipleNum)
	{
		// The bar is cleared, and the starting level is applied at once, with no delay. Extra 2
		// gives level 3, factor 1.4 and 5 kills per level.
		ResetMultiply();
		MultipleNumber = _multipleNum+1;
		nowMultiple = MultipleNumber;
		((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).ComputeMultiple(_multipleNum);
		MultipleTxt.SetText(_multipleNum+1);
		
		computeAddNumber();
	}
	
	/// <summary>
	/// 更新间隔
	/// </summary>
	private float nextTimer = 0.03f;
	/// <summary>
	/// Growing and shrinking each step once per nextTimer and snap to the target within one step.
	/// </summary>
	void Update()
	{
		if(startUpdateMultipleProBar)
		{
			timer += Time.deltaTime;
			if(timer>=nextTimer)
			{

				nowValue += ADDVALUE;
				MultipleProgressBar.SetValue(nowValue);
				timer = 0;
			}
			
			if(nowValue >= toValue - ADDVALUE)
			{
				nowValue = toValue;
				MultipleProgressBar.SetValue(nowValue);
				timer = 0;
				startUpdateMultipleProBar = false;
				// On rollover, Progress is set to TProgress and the bar restarts from 0 toward
				// TProgress/100, since progress runs 0 to 100 and the bar 0 to 1.
				if(needUpOneMulitpleNumber)
				{
					needUpOneMulitpleNumber = false;
					((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).SetProgress(((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).TProgress);
					nowValue = 0;
					toValue = ((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).TProgress/100f;
					startUpdateMultipleProBar = true;
					startReduceMultipleProBar = false;
				}
				
				if(needUpdateMulitpleNumber)
				{
					// Invoke finds the method by name, so the string must match setMultipleTxt.
					// The label changes 1 s later, while the animations and effect start now.
					Invoke("setMultipleTxt",1);
					MultipleAnim.Play();
					XMultipleAnim.Play();
					GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MULTIPLE2);
					obj.transform.parent = EffectRoot.transform;
					obj.transform.localPosition = Vector3.zero;
					GameObject.Destroy(obj,1f);
					needUpdateMulitpleNumber = false;
				}
			}
		}
		
		
		if(startReduceMultipleProBar)
		{
			timer += Time.deltaTime;
			if(timer>=nextTimer)
			{
			nowValue -= ADDVALUE;
			MultipleProgressBar.SetValue(nowValue);
			timer = 0;
			}
			// Snapping keeps the bar from overshooting below the target.
			if(nowValue <= toValue + ADDVALUE)
			{
				nowValue = toValue;
				MultipleProgressBar.SetValue(nowValue);
				timer = 0;
				startReduceMultipleProBar = false;
			}
		}
	}
	
	/// <summary>
	/// 设置倍数txt
	/// </summary>
	private void setMultipleTxt()
	{
		MultipleTxt.SetText(MultipleNumber);
	}
	
	/// <summary>
	/// 计算增加量
	/// </summary>
	private void computeAddNumber()
	{
		// Progress per kill is 100 divided by the kills needed: level 1 gives 33.3 and levels 8 to
		// 29 give 10.
		tMultipleAddNumber = 100.0f/monsterNeedEachLevel[MultipleNumber-1];
	}
	
	/// <summary>
	/// 增加倍数
	/// </summary>
	public void AddMultiple()
	{
		// Kills during a dash do not fill the bar.
		if(RoleControl.m_pIns.m_bDash)
		{//如果是冲刺状态
			return;
		}
		((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).ComputeProgress(tMultipleAddNumber);
	}
	
	/// <summary>
	/// 减少倍数
	/// </summary>
	public void ReduceMultiple()
	{
		// Progress and the effect change only when Progress is at least 0.1.
		if(((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).Progress >= 0.1f)
		{
		((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).ComputeProgress(-tMultipleAddNumber);
		GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MULTIPLE3);
		obj.transform.parent = EffectRoot.transform;
		obj.transform.localPosition = Vector3.zero;
		GameObject.Destroy(obj,1f);
		}
	}
	
	/// <summary>
	/// 增加倍数值
	/// </summary>
	public void AddMultipleNum()
	{
		((CurStatistics)RoleRunLogic.m_pIns.CurStatisticsInfo).ComputeMultiple(1);
	}
	
	/// <summary>
	/// 分数乘以倍率
	/// </summary>
	public int ScoreMultiplyMultiple(int _score)
	{
		// A level change schedules the switch once, and the flag stops repeated Invokes. Score 100
		// at level 3 returns 140.
		if(nowMultiple != MultipleNumber && !startChangeMultiple)
		{
			Invoke("changeMultipleNumber",1.8f);
			startChangeMultiple = true;
		}
		float tempScore = _score * multipleOfLevel[nowMultiple-1];
		return (int)tempScore;
	}
	
	/// <summary>
	/// 改变合集点倍数值，使提示显示在想显示的倍数后，才增加真实倍数
	/// </summary>
	private void changeMultipleNumber()
	{
		nowMultiple = MultipleNumber;
		startChangeMultiple = false;
	}
	
	/// <summary>
	/// 乘倍率的切换开关
	/// </summary>
	private bool startChangeMultiple = false;
	
	/// <summary>
	/// 重置倍数
	/// </summary>
	public void ResetMultiply()
	{
		//倍数初始
		nowValue = 0;
		// Clears only the bar values; the levels are left unchanged.
		toValue = 0;
	}
}

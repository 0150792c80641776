/*
 * Daily and per-session quiz limits, the gem cost of a question reset, the reset cap and a version
 * number, built from ints or from strings.
 */
using System;
using UnityEngine;

public class QuestionSetting {
	public QuestionSetting(int _times,int _eachTime,int _gems,int _counts,int _ver)
	{
		this.DailyTimes = _times;
		this.CountsEachTime = _eachTime;
		this.GemsForEachReset = _gems;
		this.MaxResetCounts = _counts;
		// The version is stored as given here, without the scaling the string constructor applies.
		this.Version = _ver;
	}

	public QuestionSetting(string _times,string _eachTime,string _gems,string _counts,string _ver)
	{
		this.DailyTimes = int.Parse(_times);
		this.CountsEachTime = int.Parse(_eachTime);
		this.GemsForEachReset = int.Parse(_gems);
		this.MaxResetCounts = int.Parse(_counts);
		var tmp_int = 0;
		var tmp_Arr = _ver.Split('.');
		for(int i=0;i<tmp_Arr.Length;i++)
		{
			// Each dot-separated part is weighted by a power of ten that drops by one per part:
			// "1.2.3" gives 1*1000 + 2*100 + 3*10 = 1230.
			tmp_int += int.Parse(tmp_Arr[i]) * (int)Mathf.Pow(10,tmp_Arr.Length - i);
		}
		this.Version = tmp_int;
	}

	#region Properties
	//每日可答题总次数
	public int DailyTimes{get;private set;}
	//每次组队可答题次数
	public int CountsEachTime{get;private set;}
	//每次刷新题目重置宝石数
	public int GemsForEachReset{get;private set;}
	//最大重置题目数目
	public int MaxResetCounts{get;private set;}
	public int Version{get;private set;}
	#endregion
}

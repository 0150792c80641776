/*
 * Keeps the shared magic box level and the active box type, and persists both through
 * LocalInfoLogic. It raises OnActiveMBChangeEvent only when the type actually changes.
 */
using UnityEngine;
using System;

public class MagicBoxRunningData {
	
	/// <summary>
	/// Without saved values, the level starts at 1 and no box is active (-1).
	/// </summary>
	public MagicBoxRunningData(){
		CommonCurLevel = LocalInfoLogic.m_pIns.GetInt("CurActiveMBLevel", 1);
		CurActiveMB = LocalInfoLogic.m_pIns.GetInt("CurActiveMBType", -1);
	}
	public MagicBoxRunningData(int _level, int _curActiveMB){
		CommonCurLevel = _level;
		CurActiveMB = _curActiveMB;
	}
	
	public int CommonCurLevel{ get; private set; }
	
	private int curActiveMB;
	public int CurActiveMB{ 
		get{
			return curActiveMB;
		}
		private set{
			if(curActiveMB != value){
				curActiveMB = value;
				if(OnActiveMBChangeEvent != null){
					OnActiveMBChangeEvent(value);
				}
			}
		}
	}
	
	public event Action<int> OnActiveMBChangeEvent;
	
	public void ActiveMBType(int _mbType){
		this.CurActiveMB = _mbType;
		LocalInfoLogic.m_pIns.SetInt("CurActiveMBType", this.CurActiveMB);
	}
	
	public void Upgrade(){
		CommonCurLevel ++;
		LocalInfoLogic.m_pIns.SetInt("CurActiveMBLevel", CommonCurLevel);
	}
	/// <summary>
	/// Clears only the active type and leaves the level unchanged.
	/// </summary>
	public void Reset(){
		ActiveMBType (-1);
	}
}

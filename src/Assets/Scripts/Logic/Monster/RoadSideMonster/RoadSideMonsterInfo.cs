/*
 * Plain record of one roadside monster, holding its type, its position and its AI type, all set by
 * the constructor and writable afterward.
 */
using UnityEngine;

public class RoadSideMonsterInfo : IRoadSideMonster {
	public RoadSideMonsterInfo(RoadSideMonsterType _roadSideMonsterTypeType, Vector3 _pos, MonsterAIType _ai){
		this.RoadSideMonsterType = _roadSideMonsterTypeType;
		this.Pos = _pos;
		this.AIType = _ai;
	}
	public RoadSideMonsterType RoadSideMonsterType{get;set;}
	public Vector3 Pos{get;set;}

	public MonsterAIType AIType{get;set;}
}

/*
 * Plain data pairing an obstacle type with a position, exposed through IObstacle.
 */
using UnityEngine;

public class ObstacleInfo : IObstacle {
	public ObstacleInfo(ObstacleType _obstacleType, Vector3 _pos){
		this.ObstacleType = _obstacleType;
		Pos = _pos;
	}
	#region IObstacle implementation
	public ObstacleType ObstacleType {get ; set;}
	public Vector3 Pos{get; set;}
	#endregion
}

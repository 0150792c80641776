/*
 * A moving obstacle with a 60-unit trigger distance, a speed of 12 and no collision handling.
 */
using UnityEngine;

public class ObstacleMovingEel : ObstacleMove {

	public override void Init ()
	{
		TriggerMoveLength = 60;
		MoveRate = 12;
	}
}

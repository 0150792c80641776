/*
 * The same spinning obstacle, moving at 10 instead of 12.
 */
using UnityEngine;

public class ObstacleSpilingShort : ObstacleSpilingLong {

	public override void Init ()
	{
		TriggerMoveLength = 60;
		MoveRate = 10;
		AngleRate = 150;
	}
}

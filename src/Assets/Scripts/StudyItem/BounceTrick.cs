/*
 * Data for a bounce, passed on by BounceTrickLogic.StartBounce(BounceTrick).
 */
using UnityEngine;

public class BounceTrick : MonoBehaviour
{
    public BounceType BType;
    public float ZSpeed;
    public float YHeight;
    public float SpeedFactor;
}

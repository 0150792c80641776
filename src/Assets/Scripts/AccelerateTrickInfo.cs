/*
 * Plain holder pairing an accelerate-strip type with its position on a road.
 */
using UnityEngine;

//道路上的加速带
public class AccelerateTrickInfo
{
    public AccelerateType Type;
    public Vector3 Pos;

    public AccelerateTrickInfo(AccelerateType type, Vector3 pos)
    {
        Type = type;
        Pos = pos;
    }
}

/*
 * Plain holder pairing a trampoline type with its position on a road.
 */
using UnityEngine;

//道路上的蹦床
public class BounceTrickInfo
{
    public BounceType Type;
    public Vector3 Pos;

    public BounceTrickInfo(BounceType type, Vector3 pos)
    {
        Type = type;
        Pos = pos;
    }
}

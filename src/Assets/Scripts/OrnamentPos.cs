/*
 * Plain data holder pairing an ornament ID with a position and a Y rotation angle.
 */
using UnityEngine;

public class OrnamentPos  
{
    public float m_YRotate = 0;
    public Vector3 m_Pos = Vector3.zero;
    public OrnamentID m_ID = OrnamentID.ORNAMENT_01;

    public OrnamentPos(Vector3 pos, OrnamentID id,float rotate)
    {
        m_Pos = pos;
        m_ID = id;
        m_YRotate = rotate;
    }
}

/*
 * Plain data record for one road block: its ID, depth, Y rotation and section shape.
 */
using UnityEngine;

public class RoadBlock
{
    public BlockID m_ID;
    public SectionShapeType m_Shape;
    public float m_Depth;
    public float m_YRotate;

    /// <summary>
    /// Shape defaults to SectionShapeType.WALL when the caller omits it.
    /// </summary>
    public RoadBlock(BlockID id, float depth,float rotate, SectionShapeType shape = SectionShapeType.WALL)
    {
        m_ID = id;
        m_Depth = depth;
        m_YRotate = rotate;
        m_Shape = shape;
    }

	/// <summary>
	/// 获得ID
	/// </summary>
	/// <returns>The block ID.</returns>
    public BlockID GetBlockID()
    {
        return m_ID;
    }
}

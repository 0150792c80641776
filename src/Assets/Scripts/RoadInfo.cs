/*
 * Describes one road as an ordered list of sections plus its spawn lists, and answers position
 * questions along it. Depths are z values from the road's start: getSectionPos sums section
 * lengths, CalRoadLength stores the total, and the turn checks place the last section at the total
 * minus its own length, then add that section's turn offsets. CalRoadLength must run after the
 * sections are added, because every turn query reads m_RoadLength.
 */
using UnityEngine;
using System.Collections.Generic;

//一条道路的数据：路段，以及路上的金币、障碍、路旁怪、道具、学习道具、加速带、蹦床、触发块
public class RoadInfo
{
    public RoadID m_ID;
    public RoadType m_type;
    public RoadHardLevel m_hardLevel;
    public RoadShapeType m_shapeType;
    //全部路段的长度
    public float m_RoadLength = 0.0f;

    public List<SectionInfo> m_SectionList = new List<SectionInfo>();
    public List<CoinListPosInfoBase> m_CoinList = new List<CoinListPosInfoBase>();
    public List<int> m_RoadStuffList = new List<int>();
    public List<IObstacle> ObstacleInfoLst = new List<IObstacle>();
    public List<IRoadSideMonster> RoadSideMonsterInfoLst = new List<IRoadSideMonster>();
    public List<RoadBlock> m_RoadBlockList = new List<RoadBlock>();
    public List<ItemCreateInfo> m_ItemInfoList = new List<ItemCreateInfo>();
    public List<Vector3> m_ItemPosList = new List<Vector3>();
    public List<CreateInfo4SI> m_StudyItemInfoLst = new List<CreateInfo4SI>();
    public List<AccelerateTrickInfo> m_AccelerateTrickInfoList = new List<AccelerateTrickInfo>();
    public List<BounceTrickInfo> m_BounceTrickInfoList = new List<BounceTrickInfo>();

    public RoadInfo(RoadID id, RoadType type, RoadHardLevel hardLevel, RoadShapeType shapeType, int reserved = 0)
    {
        m_ID = id;
        m_type = type;
        m_hardLevel = hardLevel;
        m_shapeType = shapeType;
    }

    public void AddSection(SectionType type, int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Appends count section infos of this type in order; a count of 0 or less adds none.
            m_SectionList.Add(SectionFactory.GetSingleton().GetSectionInfo(type));
        }
    }

    public void CalRoadLength()
    {
        m_RoadLength = getSectionPos(m_SectionList.Count);
    }

    //第index个路段的起点（道路内的深度）
    public float getSectionPos(int index)
    {
        float depth = 0.0f;
        // Clamped to the list size, so an index past the end yields the full length; with lengths
        // 30, 30 and 50, index 2 gives 60.
        for (int i = 0; i < index && i < m_SectionList.Count; i++)
        {
            depth += m_SectionList[i].m_length;
        }
        return depth;
    }

    //最后一个路段是转弯路段，下一条路从它开始
    public Vector3 CalLeftTurnVector()
    {
        return new Vector3(0, 0, TurnSectionPos());
    }

    float TurnSectionPos()
    {
        // Needs at least one section; with lengths 30, 30 and 50 the turn section starts at 110 -
        // 50 = 60.
        return m_RoadLength - m_SectionList[m_SectionList.Count - 1].m_length;
    }

    SectionInfo TurnSection()
    {
        return m_SectionList[m_SectionList.Count - 1];
    }

    //最佳转弯点的深度
    float TurnPointPos()
    {
        // With the turn section at 60 and m_turnPoint.z at 25, the best turn depth is 85.
        return TurnSectionPos() + TurnSection().m_turnPoint.z;
    }

    public bool BInTurnArea(Vector3 pos)
    {
        // Inclusive at both ends of the window from m_turnMin.z to m_turnMax.z, offset by the turn
        // section's start.
        return pos.z >= TurnSectionPos() + TurnSection().m_turnMin.z && pos.z <= TurnSectionPos() + TurnSection().m_turnMax.z;
    }

    //这一帧从转弯区前面越到了后面
    public bool BPassTurnArea(Vector3 lastPos, Vector3 newPos)
    {
        // Catches a frame that jumped over the whole window, which BInTurnArea alone would miss at
        // high speed.
        return lastPos.z < TurnSectionPos() + TurnSection().m_turnMin.z && newPos.z > TurnSectionPos() + TurnSection().m_turnMax.z;
    }

    public Vector3 GetTurnAreaCenter(Vector3 pos)
    {
        // Keeps x and y and moves only z onto the turn point.
        return new Vector3(pos.x, pos.y, TurnPointPos());
    }

    //进入转弯路段后才接受转弯指令
    public bool BCanCommanTurn(Vector3 pos)
    {
        return pos.z >= TurnSectionPos();
    }

    public bool BReachTurnPoint(Vector3 pos, float moveLength)
    {
        // True only on the frame that crosses the turn point: z is at or past it now, and z minus
        // this frame's movement was before it.
        return pos.z >= TurnPointPos() && pos.z - moveLength < TurnPointPos();
    }

    public bool ReachObjectDistanceFromTurnPoint(Vector3 lastPos, Vector3 newPos, float distance)
    {
        float depth = TurnPointPos() - distance;
        // Fires once, on the frame that crosses the point this distance before the turn point; a
        // turn point at 85 with distance 10 triggers as z crosses 75.
        return lastPos.z < depth && newPos.z >= depth;
    }

    public bool ReachObjectDistanceFromBlocks(Vector3 lastPos, Vector3 newPos, float distance)
    {
        // Returns on the first block whose warning depth was crossed this frame.
        for (int i = 0; i < m_RoadBlockList.Count; i++)
        {
            float depth = m_RoadBlockList[i].m_Depth - distance;
            if (lastPos.z < depth && newPos.z >= depth)
            {
                return true;
            }
        }
        return false;
    }

    public int CalPosInSectionIndex(Vector3 pos)
    {
        int index = 0;
        // A z before the road's start gives section 0, and a z past the last start gives the last
        // index; with starts 0, 30 and 60, z 45 gives 1.
        while (index < m_SectionList.Count - 1 && pos.z >= getSectionPos(index + 1))
        {
            index++;
        }
        return index;
    }
}

/*
 * Shared constants and small helpers for coin layout, collision layers, start and death positions,
 * attack damage and slot rewards; the helpers pick heights or flags from a road's shape or section
 * type.
 */
using UnityEngine;

/// <summary>
/// 全局常量与公用计算
/// </summary>
public static class Common
{
    // 金币: 中间道 x = 0, 两侧道 x = ±2, 离路面高度
    public const float COIN_CENTER_POS = 0f;
    public const float COIN_SIDE_POS = 2f;
    public const float COIN_HEIGHT = 1f;
    // 吸金币的距离与速度
    public const float COIN_SORB_DIS = 10f;
    public const float COIN_SORB_SPEED = 30f;
    // 海面道路(ROAD_HIGH)的金币数据写在 -2.5, 金币根节点抬到路面金币高度
    public const float SEA_COIN_ROOT_HEIGHT = COIN_HEIGHT + 2.5f;

    // 层
    public const int ROAD_TRIGGER = 8;
    public const int OFF_ROAD_BUILDING_COLLIDER = 9;
    public const int ROAD_BLOCK_COLLIDER = 10;

    // 开场: 角色站在起点路上, 摄像机开场动画停在其后 (CameraFocus.Cam_Start_To_Pos, z = -50), 第一段道路从 z = 0 开始
    public static readonly Vector3 START_POS = new Vector3(0f, 0f, -45f);
    // 死亡后角色移出视野
    public static readonly Vector3 ROLE_DEAD_POS = new Vector3(0f, -100f, 0f);

    public const int MIN_FEVER = 1;

    // 三段攻击(attack1..attack3)的伤害
    public static readonly int[] HeroAttackPower = { 10, 20, 30 };

    // 老虎机奖励: 行 0 冲刺 / 1 小额金钱 / 2 大量金钱, 列 0 类型 / 1 数值
    public static readonly int[,] SLOTMACHINE = {
        { (int)SLOT_ITEM.DASH, 300 },
        { (int)SLOT_ITEM.MONEY_SMALL, 500 },
        { (int)SLOT_ITEM.MONEY_LARGE, 2000 },
    };

    public static readonly ShuffleBagManager<int> Shuffle_INT = new ShuffleBagManager<int>();

    // 跳到 height 所需的初速度
    public static float CalculateJumpVerticalSpeed(float height, float gravity)
    {
        // From v² = 2gh: height 2 and gravity 20 give sqrt(80) ≈ 8.94; gravity is a positive
        // magnitude here, and a negative product gives NaN.
        return Mathf.Sqrt(2f * height * gravity);
    }

    // 复活时按道路形状修正角色高度(飞行道路在空中)
    public static float CorrectHeight(RoadShapeType type)
    {
        // Only ROAD_PLANE lifts the role to the sky builder's height; every other shape gives 0.
        return type == RoadShapeType.ROAD_PLANE ? SceneBuilder4Plane.SkyHeight : 0f;
    }

    public static float GetCoinrootHeight(RoadShapeType type)
    {
        // Only ROAD_HIGH raises the coin root, to 3.5; other shapes keep 0.
        return type == RoadShapeType.ROAD_HIGH ? SEA_COIN_ROOT_HEIGHT : 0f;
    }

    // 摄像机离所在路段路面的高度(角色高度已含路面起伏, 各路段相同)
    public static float GetSectionCameraHeight(SectionType type)
    {
        return CameraFocus.HeightOnLand;
    }

    // 转弯路段(道路末尾)只放固定的树, 其余路段随机产生场景物件
    public static bool GenerateSceneObj(SectionType type)
    {
        // Relies on the enum member's name, so any SectionType whose name ends in _TURNING returns
        // false.
        return !type.ToString().EndsWith("_TURNING");
    }
}

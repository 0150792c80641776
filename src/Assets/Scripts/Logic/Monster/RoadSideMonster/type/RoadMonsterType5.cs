/// <summary>
/// Roadside monster variant that uses RoadMonsterTypeBase behaviour as is.
/// </summary>
public class RoadMonsterType5 : RoadMonsterTypeBase {
}

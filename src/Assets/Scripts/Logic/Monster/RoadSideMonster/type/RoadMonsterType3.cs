/// <summary>
/// Roadside monster variant that uses RoadMonsterTypeBase behaviour as is.
/// </summary>
public class RoadMonsterType3 : RoadMonsterTypeBase {

}

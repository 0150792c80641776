/// <summary>
/// Three section shapes numbered from 1, so zero names none.
/// </summary>
public enum SectionShapeType
{
    WALL = 1,
    HIGH = 2,
    LOW = 3
}

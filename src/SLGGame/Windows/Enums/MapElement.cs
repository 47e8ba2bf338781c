/// <summary>
/// Ground kinds for map tiles, outside any namespace; None is zero.
/// </summary>
public enum MapElement
{
    None,
    GrassLand,
    Water,
    Desert,
    Lava,
    Snowfield,
    WaterSide,
    DesertSide,
    LavaSide,
    SnowSide,
}

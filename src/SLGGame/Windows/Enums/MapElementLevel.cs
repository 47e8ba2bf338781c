/// <summary>
/// Element levels outside any namespace; GrassLand is the zero value.
/// </summary>
public enum MapElementLevel
{
    GrassLand,
    Water,
    Desert,
    Lava,
    Snowfield,
}

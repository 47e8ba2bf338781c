/// <summary>
/// Map object kinds outside any namespace; None is zero.
/// </summary>
public enum MapObjectElement
{
    None,
    Mountain,
    City,
    Capital,
    Town,
    Village,
    Farmland,
    Sawmill,
    Quarry,
    Smelters,
    GoldMine,
    Monster,
    WorldCity,
}

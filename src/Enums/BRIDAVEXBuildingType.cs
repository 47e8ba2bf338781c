/// <summary>
/// Declares NormalBuilding, SoldierBuilding, HeroBuilding; NormalBuilding is zero and the default.
/// </summary>
public enum BRIDAVEXBuildingType
{
    NormalBuilding,
    SoldierBuilding,
    HeroBuilding,
}

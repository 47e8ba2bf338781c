/*
 * March targets, from Monster (zero) through collection, castles, cities, garrison and visiting.
 */
namespace SLGGame
{
    public enum MarchTypeEnum
    {
        Monster,
        Collection,
        WorldGoldMineCollection,
        OtherCastles,
        OtherCity,
        Garrison,
        GarrisonCity,
        VisitCity,
    }
}

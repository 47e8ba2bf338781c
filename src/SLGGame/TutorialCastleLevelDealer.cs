/*
 * Holds when the castle building's current level, read from CityBuildModel, falls inside the
 * condition's RangeLevel as decided by inRange.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    public class TutorialCastleLevelDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.CASTLE_LEVEL;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as SLGTutorialConditionCastleLevel;

            var castleBuilding = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(
                    EnumBuildingType.Castle);

            return condition.RangeLevel.inRange(castleBuilding.Level);
        }
    }
}

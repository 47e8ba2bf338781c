/*
 * Holds when the player's current level from CharacterMgr falls inside the condition's RangeLevel
 * as decided by inRange. The level is read again on each call, so the result changes as the player
 * levels up.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    public class TutorialPlayerLevelDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.PLAYER_LEVEL;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionPlayerLevel;
            return condition.RangeLevel.inRange(Singleton<CharacterMgr>.instance.PlayerLevel);
        }
    }
}

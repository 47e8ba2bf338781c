/*
 * Holds when the count of activated heroes is at least the condition's HeroNum, so 3 active heroes
 * meet a HeroNum of 3 but not 4.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    public class ExistHeroNumDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.EXIST_HERO_NUM;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionExistHeroNum;
            return HeroModule.BizHero.GetActivedHeroCount() >= condition.HeroNum;
        }
    }
}

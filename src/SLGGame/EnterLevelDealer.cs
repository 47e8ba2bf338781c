/*
 * Decides an enter-level tutorial condition from the live battle held by the BattleControllerMono
 * singleton. The battle's LevelId must equal the condition's LevelId, and Step picks the phase:
 * Step 0 matches while the battle state is not Over, and Step 1 matches once it is.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class EnterLevelDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.ENTER_LEVEL;
            }
        }

        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as SLGTutorialConditionEnterLevel;
            // Without a valid controller or a current battle there is no level to compare, so the
            // condition fails early.
            if (!(SingletonMonoBehaviour<BattleControllerMono>.IsValid() &&
                SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle != null))
            {
                return false;
            }

            bool isRightLevel = condition.LevelId == SingletonMonoBehaviour<BattleControllerMono>.Instance.LevelId;
            // Any exception while walking the battle's context chain to its state counts as the
            // condition not holding.
            try
            {
                bool notFinsh = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Contexts.logic.battleState.BattleState != SLGBattle.BattleState.Over;
                // A Step other than 0 or 1 never matches.
                if (condition.Step == 0 && notFinsh)
                {
                    return isRightLevel;
                }

                if (condition.Step == 1 && !notFinsh)
                {
                    return isRightLevel;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}

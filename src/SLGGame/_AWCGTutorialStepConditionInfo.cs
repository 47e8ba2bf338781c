/*
 * Defines the base for step condition data read from the tutorial data file, plus a factory that
 * maps a condition type to the parser of the matching subclass. The objects built here are what
 * the evaluators later receive and cast back to their own concrete type.
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// 数据文件中的步骤条件
    /// </summary>
    [Serializable]
    public abstract class _AWCGTutorialStepConditionInfo
    {
        /// <summary>
        /// Reports the type whose evaluator the manager looks up for this data.
        /// </summary>
        public abstract SLGTutorialStepConditionType stepConditionType { get; }

        /// <summary>
        /// Each branch passes the raw string unchanged to the chosen subclass's readVariable, which
        /// decides how to parse it.
        /// </summary>
        public static _AWCGTutorialStepConditionInfo readStepConditionInfo(SLGTutorialStepConditionType _stepConditionType, string _infoStr)
        {
            if (_stepConditionType == SLGTutorialStepConditionType.COMMON)
            {
                return SLGTutorialStepConditionCommon.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.SHOW_WINDOW)
            {
                return SLGTutorialStepConditionShowWindow.readVariable(_infoStr);
            }            
			else if (_stepConditionType == SLGTutorialStepConditionType.IN_STAGE_SCENE)
			{
				return SLGTutorialStepConditionInStageScene.readVariable(_infoStr);
			}
			else if (_stepConditionType == SLGTutorialStepConditionType.OUT_STAGE_SCENE)
			{
				return SLGTutorialStepConditionOutStageScene.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.BATTLE_RESULT)
            {
                return SLGTutorialStepConditionBattleResult.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.EXIST_ARMY_SPEEDUP)
            {
                return SLGTutorialStepConditionExistArmySpeedUp.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.EXIST_BUILDING_SPEEDUP)
            {
                return SLGTutorialStepConditionExistBuildingSpeedUp.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.EXIST_TEAM_HERO)
            {
                return SLGTutorialStepConditionExistTeamHero.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.GET_TEAM_HERO_NUM)
            {
                return SLGTutorialStepConditionGetTeamHeroNum.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.GET_ADVENTURE_CHAPTER)
            {
                return SLGTutorialStepConditionGetAdventureChapter.readVariable(_infoStr);
            }
            else if (_stepConditionType == SLGTutorialStepConditionType.GET_GUIDETASK_REWARD)
            {
                return SLGTutorialStepConditionGetTaskReward.readVariable(_infoStr);
            }
            // A type with no branch returns null, so a new condition type needs a branch here as
            // well as a dealer registered in the manager.
            return null;
        }
    }
}

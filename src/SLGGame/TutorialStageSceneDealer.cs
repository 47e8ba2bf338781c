/*
 * Holds only when the current game stage, UI scene and UI view types, read from static fields of
 * the base stage and scene classes, equal the condition's stageType, sceneType and viewType.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class TutorialStageSceneDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.STAGE_SCENE;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionStageScene;

			return _ATWCGBasicGameStage.curWCGGameStageType == condition.stageType		&& 
				   _AWCGBasicUIScene.curWCGUISceneType     == condition.sceneType		&& 
				   _AWCGBasicUIScene.curWCGUIViewType      == condition.viewType ;
        }
    }
}

/*
 * Handles the SWITCH_STAGE_SCENE tutorial effect by switching to the stage and view given in the
 * effect info. A loading scene is shown when the stage actually changes.
 */
namespace SLGGame
{
    public class SetTutorialSwitch : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.SWITCH_STAGE_SCENE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            WCGTutorialEffectSetTutorialSwitch setTutorialSwitch = _effectInfo as WCGTutorialEffectSetTutorialSwitch;
            // If the target stage is already the current one, no loading scene is involved and
            // only switchStage runs.
            if(setTutorialSwitch.stageType != _ATWCGBasicGameStage.curWCGGameStageType)
            {
                bool isNgui = false;
                // For MAIN and TUTORIAL stages, the loading scene is entered now and is quit by
                // that stage's enterOverDelegate once the stage finishes entering. Other stage
                // types get no loading scene.
                if (setTutorialSwitch.stageType == SLGStageType.MAIN)
                {
                    WCGGStageMain.instance.enterOverDelegate += delegate
                    {
                        WCGGUISceneLoading.instance.quitScene();
                    };
                    isNgui = true;
                }
                else if (setTutorialSwitch.stageType == SLGStageType.TUTORIAL)
                {
                    GStageTutorial.instance.enterOverDelegate += delegate
                    {
                        WCGGUISceneLoading.instance.quitScene();
                    };

                    isNgui = true;
                }
                if (isNgui) { WCGGUISceneLoading.instance.enterScene(); }
            }
            TutorialMgr.switchStage(setTutorialSwitch.stageType, setTutorialSwitch.viewType);
        }
    }
}

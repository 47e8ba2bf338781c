/*
 * Runs the battle stage's lifecycle. On entry it saves and lifts the frame-rate cap, clears the
 * city and world-map cameras and applies the battle camera settings. It then makes sure a battle
 * controller exists and wires it to the main camera's effect camera and mask plane. On quit it
 * undoes these steps and destroys the battle.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class _ASLGStageBattle : _ATWCGBasicGameStage
	{
        public override SLGStageType stageType { get { return SLGStageType.BATTLE; } }

        public override bool needCheckTutorial
        {
            get
            {
                return true;
            }
        }

        public _ASLGStageBattle()
        {
        }

        protected override void _onEnterStage()
        {
            // The current cap is stored before it is overwritten so _onQuitStage can put it back;
            // -1 is Unity's platform-default rate.
            LevelMgr.instance.OldTargetFrameRate = Application.targetFrameRate;
            Application.targetFrameRate = -1;
            CityBuildCameraControl.instance.Clear();
            WorldMapCameraControl.instance.Clear();
            WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.battleCameraSettingInfo);
            SLGBattleCameraController.instance.InitCameraController();

            // A controller GameObject is created only when none is valid, so re-entering the stage
            // reuses an existing one.
            if (!BattleControllerMono.IsValid())
            {
                var battleobj = new GameObject();
                battleobj.name = "Battle Controller";
                battleobj.AddComponent<BattleControllerMono>();
            }

            BattleControllerMono.Instance.QuickRun = false;
            BattleControllerMono.Instance.effectCamera = WCGGame.instance.mainCamera.effectCamera;
            BattleControllerMono.Instance.maskPlane = WCGGame.instance.mainCamera.maskPlane;
            var renderer = BattleControllerMono.Instance.maskPlane.GetComponent<MeshRenderer>();
            // The skill material is assigned only when the mask plane has no materials, so a
            // material that is already set is kept.
            if (renderer.materials.Length == 0)
                renderer.material = SLGGameCommonInfo.instance.obj.skillMaterial;

            setStageInited();
       
        }

        protected override void _onQuitStage()
        {
            // A saved value of 0 counts as nothing to restore, which leaves the frame rate at -1.
            if (LevelMgr.instance.OldTargetFrameRate != 0)
            {
                Application.targetFrameRate = LevelMgr.instance.OldTargetFrameRate;
            }

            if (WCGGame.instance.mainCamera.maskPlane != null)
            {
                WCGGame.instance.mainCamera.maskPlane.SetActive(false);
            }
            PlayAudioMgr.instance.SetBackgroundAudioSnapShpts("Main");
            TutorialMgr.instance.Discard();
            SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.hideWnd(null);
            SLGBattleCameraController.instance.UnregCameraController();
            if (BattleControllerMono.IsValid())
            {
                BattleControllerMono.Instance.DestroyBattle();
            }
        }
    } // end of ASLGStageBattle class
} //end of namespace

// end of file

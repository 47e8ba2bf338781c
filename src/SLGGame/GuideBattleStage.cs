/*
 * Tutorial battle stage: entering shows the loading window with 0, starts a battle between the
 * tutorial ally and enemy teams from GeneralTable, then plays the PvP music; quitting adds nothing
 * to the base.
 */
using SLGGame;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GuideBattleStage : _ASLGStageBattle
    {
		private void StartBattle()
		{
			SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateGuildBattle(GeneralTable.Instance.TutorialAllyTeam, GeneralTable.Instance.TutorialEnemyTeam);
        }

        public override SLGStageType stageType
		{
			get { return SLGStageType.GUIDE; }
		}

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit(0);
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(GeneralTable.Instance.BGMPvP);
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}

/*
 * Replay stage that holds a recorded battle; on entering it shows the loading window with 0,
 * rebuilds the battle from that record and plays the PvP music.
 */
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class ReplayBattleStage : _ASLGStageBattle
    {
        private SLGBattle.BattleRecord          _m_BattleRecord;
        
        public ReplayBattleStage(SLGBattle.BattleRecord _battleRecord):base()
        {
            _m_BattleRecord         = _battleRecord;
        }

		private void StartBattle()
		{
			// The record passed to the constructor is handed over as is; the stage keeps no other
			// battle state.
			SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(_m_BattleRecord);
        }


        public override SLGStageType stageType
		{
			get { return SLGStageType.BATTLEREPLAY; }
		}

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit(0);
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMPvP);
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}

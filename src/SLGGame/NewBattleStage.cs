/*
 * Level battle stage built from a stage ID and a team ID; entering shows the loading window for
 * that stage, starts the level battle and plays the PvE music.
 */
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class NewBattleStage : _ASLGStageBattle
    {
        private int                     _m_TeamID;
        private int                     _m_stageID;
        
        public NewBattleStage(int _stageID, int _teamID):base()
        {
            _m_TeamID               = _teamID;
	        _m_stageID              = _stageID;
        }

		private void StartBattle()
		{
			// LevelId is set on the controller before CreateLevelBattle is called with the same
			// stage ID.
			SingletonMonoBehaviour<BattleControllerMono>.Instance.LevelId = _m_stageID;
			SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateLevelBattle(_m_stageID, _m_TeamID);
		}

        /// <summary>
        /// Exposes the team the battle was created with.
        /// </summary>
        public int GetTeamID()
        {
            return _m_TeamID;
        }

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit(_m_stageID);
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMPvE);
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}

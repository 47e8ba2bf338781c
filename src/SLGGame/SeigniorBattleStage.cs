/*
 * Stage for a battle on a city map with a chosen team; entering shows the loading window with 0,
 * creates the battle from both and plays the PvE music.
 */
using Facebook.Unity;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class SeigniorBattleStage : _ASLGStageBattle
    {
        
        private int                     _m_TeamID;
        private RefData.CityMap         _m_CityMap;
        
        
        public SeigniorBattleStage(int _teamID, RefData.CityMap _cityMap):base()
        {
            _m_TeamID               = _teamID;
            _m_CityMap              = _cityMap;
            
            // The map ID goes to LevelMgr at construction, before the stage is entered, and
            // reading Id here means _cityMap must not be null.
            Singleton<LevelMgr>.instance.SetSeigniorMapID(_cityMap.Id);
        }

        /// <summary>
        /// Returns the team ID given to the constructor.
        /// </summary>
        public int GetTeamID()
        {
            return _m_TeamID;
        }

		private void StartBattle()
		{
			SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateSeigniorBattle(_m_TeamID, _m_CityMap);
		}

        public override SLGStageType stageType
		{
			get { return SLGStageType.SEIGNIOR; }
		}

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit(0);
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMPvE);
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}

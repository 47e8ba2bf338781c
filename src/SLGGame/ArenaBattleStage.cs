
/*
 * Arena stage that replays a battle record passed in at construction. Entering the stage runs the
 * base enter logic, then shows the loading window. It then hands the record to the
 * BattleControllerMono singleton for replay and switches to the PvP background music. Quitting
 * only runs the base logic.
 */
namespace SLGGame
{
    //-------------------------------------------------------------------------
    public class ArenaBattleStage:_ASLGStageBattle
    {
        /// <summary>
        /// Record supplied by the creator; it is passed unchanged to the controller each time the
        /// stage is entered.
        /// </summary>
        SLGBattle.BattleRecord _m_BattleRecord;
        //-------------------------------------------------------------
        public ArenaBattleStage(SLGBattle.BattleRecord _battleRecord)
        {
            _m_BattleRecord = _battleRecord;
        }

        //-------------------------------------------------------------
        public override SLGStageType stageType
        {
            get { return SLGStageType.ARENA; }
        }

        //-------------------------------------------------------------
        private void StartBattle()
        {
            // CreateBattleRecord reuses the controller's existing battle object if there is one,
            // so the replay is built on it instead of a fresh one.
            SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(_m_BattleRecord);
        }

        //-------------------------------------------------------------
        protected override void _onEnterStage()
        {
            base._onEnterStage();

            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit();
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMPvP);
        }

        //-------------------------------------------------------------
        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }    
}

/*
 * Shows the arena battle result: on show it plays a result sound, records the current stage type
 * and fills both players' names, ranks, head icons, win or lose state and first reward from
 * ArenaMgr and CharacterMgr. The three sprite wrappers are created in _onWndInitDone, have their
 * textures released in _onReset and are discarded in _onDiscard, so RefreshUi needs init to have
 * run first. The stage type saved at show time decides the buttons: from ARENA, close re-enters
 * the main stage and then opens the bronze arena window, and playback loads the stored battle
 * record. From MAIN, close only hides the window and playback shows the replay by fight detail id.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.EventSystems;
using System;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndArenaSettlement : SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>
    {
        public GUIWndArenaSettlement() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {

        }
        protected override string _monoAssetPath { get { return GUIMonoArenaSettlement.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArenaSettlement.objName; } }

        /// <summary>
        /// Sprite wrappers for the player head, the enemy head and the first reward item icon.
        /// </summary>
        private WCGGuiWndSprite myHeadIcon;
        private WCGGuiWndSprite eHeadIcon;

        private WCGGuiWndSprite itemAwardIcon;

        protected override GarvaFen.ALResourceCore _resourceCore { get { return SLGGame.SLGGameResModule.instance; } }
        /// <summary>
        /// Saved in _onShowWnd and read by the close and playback handlers, which act on the stage
        /// the window was opened from.
        /// </summary>
        private SLGStageType _m_OldStageType;

        private int _m_SoundID = 0;
        /// <summary>
        /// Handle returned by playOneShotClip, which _onHideWnd uses to stop the clip. It is only
        /// assigned when a sound actually starts, so otherwise it keeps its earlier value.
        /// </summary>
        private long _m_SoundUniqueID = 0;

        protected override void _onDiscard()
        {
            // Each wrapper is nulled after discard, so a repeated discard skips it.
            if (itemAwardIcon != null)
            {
                itemAwardIcon.discard();
                itemAwardIcon = null;
            }
            if (myHeadIcon != null)
            {
                myHeadIcon.discard();
                myHeadIcon = null;
            }
            if (eHeadIcon != null)
            {
                eHeadIcon.discard();
                eHeadIcon = null;
            }
        }

        protected override void _onHideWnd()
        {
            PlayAudioMgr.instance.stopClip(_m_SoundUniqueID, false);
        }

        protected override void _onReset()
        {
            // Only the textures are released here, so the wrappers stay ready for the next show.
            if (myHeadIcon != null)
            {
                myHeadIcon.discardTexture();
            }
            if (eHeadIcon != null)
            {
                eHeadIcon.discardTexture();
            }
            if (itemAwardIcon != null)
            {
                itemAwardIcon.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
            _m_SoundID = TransitionUtil.GetBattleResultSound(ArenaMgr.instance.IsWin);

            // A sound id that is missing from AudioTable plays nothing.
            if (SLGGame.RefData.AudioTable.ContainsKey(_m_SoundID))
            {
                _m_SoundUniqueID = PlayAudioMgr.instance.playOneShotClip(_m_SoundID, null, Vector3.zero);
            }
            // This is captured before RefreshUi and before any button can be clicked.
            this._m_OldStageType = _ATWCGBasicGameStage.curWCGGameStageType;
            RefreshUi();
        }

        protected override void _onWndInitDone()
        {
            if ( null == wnd )
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, OnClickDetailsBtn);
            ALUGUICommon.combineBtnClick(wnd.playBackBtn, OnClickPlayBackBtn);
            myHeadIcon = new WCGGuiWndSprite(wnd.myHeadIcon);
            eHeadIcon = new WCGGuiWndSprite(wnd.eHeadIcon);
            itemAwardIcon = new WCGGuiWndSprite(wnd.imgAward);
        }

        void OnClickCloseBtn(GameObject _go)
        {
            UGUITool.IgnoreRaycast(wnd.closeBtn, 0.5f);
            this.hideWnd();
            // From ARENA, the loading screen is shown and the rank list request is hooked to
            // enterOverDelegate before enterStage runs. Its callback closes the loading screen and
            // shows the bronze window. Other stage types only hide this window.
            switch (this._m_OldStageType)
            {
                case SLGStageType.ARENA:
                    WCGGUISceneLoading.instance.enterScene();
                    WCGGStageMain.instance.enterOverDelegate += () =>
                    {
                        ArenaMgr.instance.GetRankListInfo(GetRankListInfoCallBack);
                    };
                    WCGGStageMain.instance.enterStage();
                    break;
                case SLGStageType.MAIN:
                    break;
            }

        }

        void GetRankListInfoCallBack()
        {
            WCGGUISceneLoading.instance.quitScene();
            GUIWndArenaBronze.instance.showWnd((Action)null);

        }

        void OnClickDetailsBtn(GameObject _go)
        {
            // The callback opens the details window with the enemy's hero list first, then the
            // player's, both from MailDataRecordInfo.
            ArenaMgr.instance.GetBattleOutline(ArenaMgr.instance.ArenaRecordId, GetBattleOutlineCallBack);

        }
        void GetBattleOutlineCallBack()
        {
            GUIWndArenaDetails.instance.ShowWin(ArenaMgr.instance.IsWin, ArenaMgr.instance.EnemyName, ArenaMgr.instance.MailDataRecordInfo.EnemyTeamData.HeroList, ArenaMgr.instance.MailDataRecordInfo.MyTeamData.HeroList, true, null);
        }

        void OnClickPlayBackBtn(GameObject _go)
        {
            UGUITool.IgnoreRaycast(wnd.playBackBtn, 0.5f);
            // Stage types other than ARENA and MAIN make playback do nothing.
            switch (this._m_OldStageType)
            {
                case SLGStageType.ARENA:
                    SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateFastLoadBattleRecord(ArenaMgr.instance.BattleRecordInfo);
                    break;
                case SLGStageType.MAIN:
                    ArenaMgr.instance.ShowRePlay(ArenaMgr.instance.FightDetailId);
                    break;
            }

        }

        public void RefreshUi()
        {
            ALUGUICommon.setLabelTxt(wnd.myRankChangeNumTxt, ArenaMgr.instance.Rank);

            ALUGUICommon.setLabelTxt(wnd.myLevelTxt, CharacterMgr.instance.PlayerLevel);
            ALUGUICommon.setLabelTxt(wnd.myNameTxt, CharacterMgr.instance.PlayerName);
            // The head id maps to a MasterIconDoc, whose MasterIcon MainId and SubId select the
            // texture. The same lookup is used for the enemy below.
            MasterIconDoc doc = MasterIconDocTable.MasterIconDocsByKey(CharacterMgr.instance.HeadId);
            myHeadIcon.setTexture((int)doc.MasterIcon.Value.MainId, doc.MasterIcon.Value.SubId);

            // The first-win banner and text, which is formatted with the current rank, appear only
            // when the battle is both the first and a win.
            if (ArenaMgr.instance.IsFirst && ArenaMgr.instance.IsWin)
            {
                ALUGUICommon.setLabelTxt(wnd.countTxt, SLGLanguageSqlite.instance.getLanguage("Arena1VictoryFirst", ArenaMgr.instance.Rank));
                ALUGUICommon.setGameObjEnable(wnd.firstWinGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.firstWinGo, false);
            }

            ALUGUICommon.setLabelTxt(wnd.eNameTxt, ArenaMgr.instance.EnemyName);
            ALUGUICommon.setLabelTxt(wnd.eRankChangeNumTxt, ArenaMgr.instance.EnemyRank);
            MasterIconDoc doc2 = MasterIconDocTable.MasterIconDocsByKey(ArenaMgr.instance.EnemyHeadIconId);
            eHeadIcon.setTexture((int)doc2.MasterIcon.Value.MainId, doc2.MasterIcon.Value.SubId);

            // The rank change groups are hidden on a first battle.
            ALUGUICommon.setGameObjEnable(wnd.myChangeGo, !ArenaMgr.instance.IsFirst);
            ALUGUICommon.setGameObjEnable(wnd.eChangeGo, !ArenaMgr.instance.IsFirst);
            // 我的排名变更
            ALUGUICommon.setGameObjEnable(wnd.myRankChangeUpGo, ArenaMgr.instance.RankChange > 0);
            ALUGUICommon.setGameObjEnable(wnd.myRankChangeDownGo, ArenaMgr.instance.RankChange < 0);
            // 对手变更
            ALUGUICommon.setGameObjEnable(wnd.eRankChangeUpGo, ArenaMgr.instance.RankChange < 0);
            ALUGUICommon.setGameObjEnable(wnd.eRankChangeDownGo, ArenaMgr.instance.RankChange > 0);

            ALUGUICommon.setGameObjEnable(wnd.winGo, ArenaMgr.instance.IsWin);
            ALUGUICommon.setGameObjEnable(wnd.loseGo, !ArenaMgr.instance.IsWin);

            // Only the first reward entry is shown, with its quantity and its ItemTable Icon(0)
            // texture. A null or empty ItemReward hides the award group.
            var hasAward = ArenaMgr.instance.ItemReward != null && ArenaMgr.instance.ItemReward.Count > 0;
            ALUGUICommon.setGameObjEnable(wnd.goAward, hasAward);
            if (hasAward)
            {
                ALUGUICommon.setLabelTxt(wnd.txtAwardNum, ArenaMgr.instance.ItemReward[0].getQuanity());

                int awardId;
                awardId = ArenaMgr.instance.ItemReward[0].getItemId();
                Item record = ItemTable.ItemsByKey(awardId);
                itemAwardIcon.setTexture((int)record.Icon(0).Value.MainId, record.Icon(0).Value.SubId);
            }
            
        }
    }
}

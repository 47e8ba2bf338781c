/*
 * RefreshUI pulls every shown value from ArenaMgr, CurrencyMgr, CharacterMgr and the config
 * tables, and it is public so it can run again whenever that data changes. The countdown label
 * alone updates each second, through a TimerInSecond registration held only while the window
 * shows. Buttons either send arena requests (claim reward, buy challenges) without touching the
 * view, or open other arena windows. The challenge purchase panel is a child object of this window
 * that is hidden at every show. It is reached from its own button or from Fight when no challenges
 * remain.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Bronze arena window: the player's rank and the reward it earns, the challenges left, the
    /// rank list, and the ways to the opponent choice, the defence team's edit, the reward preview and the battle records.
    /// Everything shown is read from ArenaMgr, which refreshes the window when its data changes.
    /// </summary>
    public class GUIWndArenaBronze : SLGBasicUIWnd<GUIWndArenaBronze, GUIMonoArenaBronze>
    {
        /// <summary>
        /// Created only when the prefab has a rank grid, so every later use checks for null.
        /// </summary>
        private GUIWndArenaRankGrid rankGrid;
        private WCGGuiWndSprite headIcon;

        public GUIWndArenaBronze() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoArenaBronze.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArenaBronze.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.rankGrid)
            {
                rankGrid = new GUIWndArenaRankGrid(wnd.rankGrid);
            }
            headIcon = new WCGGuiWndSprite(wnd.headIconImg);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.getRewardBtn, OnClickGetReward);
            ALUGUICommon.combineBtnClick(wnd.fightBtn, OnClickFight);
            ALUGUICommon.combineBtnClick(wnd.reSetNumBtn, OnClickResetNum);
            ALUGUICommon.combineBtnClick(wnd.rewardBtn, OnClickRewardPreview);
            ALUGUICommon.combineBtnClick(wnd.recordBtn, OnClickRecord);
            ALUGUICommon.combineBtnClick(wnd.teamEditorBtn, OnClickTeamEditor);
            ALUGUICommon.combineBtnClick(wnd.resetWndCloseBtn, OnClickResetClose);
            ALUGUICommon.combineBtnClick(wnd.resetUseBtn, OnClickResetUse);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setGameObjEnable(wnd.resetWndGo, false);
            RefreshUI();
            // Paired with the unregister in _onHideWnd, so the countdown only ticks while the
            // window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            if (rankGrid != null)
            {
                rankGrid.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (headIcon != null)
            {
                // Reset only frees the loaded head texture and keeps the sprite wrapper for the
                // next show; discard drops the wrapper as well.
                headIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (rankGrid != null)
            {
                rankGrid.discard();
            }
            rankGrid = null;
            if (headIcon != null)
            {
                headIcon.discard();
            }
            headIcon = null;
        }

        public void RefreshUI()
        {
            ArenaMgr arena = Singleton<ArenaMgr>.instance;
            ALUGUICommon.setLabelTxt(wnd.medalTxt, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Medal));
            ALUGUICommon.setLabelTxt(wnd.rankNumTxt, arena.Rank);
            ALUGUICommon.setLabelTxt(wnd.levelTxt, CharacterMgr.instance.PlayerLevel);
            MasterIconDoc iconDoc = MasterIconDocTable.MasterIconDocsByKey(CharacterMgr.instance.HeadId);
            headIcon.setTexture(iconDoc.MasterIcon.Value.MainId, iconDoc.MasterIcon.Value.SubId);

            // The rank's reward row: both ends of the ranking range count, the first match wins.
            int reward = 0;
            // Example: with rows ranging [1,1], [2,10] and [11,50], rank 7 gets the second row's
            // reward; a rank outside every row leaves 0.
            for (int i = 0; i < Arena1RankRewardDocTable.Count; i++)
            {
                Arena1RankRewardDoc doc = Arena1RankRewardDocTable.Arena1RankRewardDocs(i);
                if (doc.Arena1PlayerRanking(0) <= arena.Rank && doc.Arena1PlayerRanking(1) >= arena.Rank)
                {
                    reward = doc.Arena1Reward;
                    break;
                }
            }
            ALUGUICommon.setLabelTxt(wnd.rewardTxt, reward);
            // The active and grey claim buttons are toggled as a pair, so exactly one of them
            // shows.
            ALUGUICommon.setGameObjEnable(wnd.getRewardBtn, arena.CanReceiveReward);
            ALUGUICommon.setGameObjEnable(wnd.getRewardBtnGray, !arena.CanReceiveReward);

            ALUGUICommon.setLabelTxt(wnd.numTxt, arena.ChallengeTimes);
            ALUGUICommon.setLabelTxt(wnd.totleTxt, GeneralTable.Instance.Arena1ChallengeNum);
            // The buy-challenges button appears only when the remaining count is 0 or below.
            ALUGUICommon.setGameObjEnable(wnd.reSetNumBtn, arena.ChallengeTimes <= 0);

            if (rankGrid != null)
            {
                rankGrid.showWnd();
                rankGrid.RefreshListData(arena.RankList);
            }
            // RefreshTime ignores its argument, so null is passed; calling it here fills the label
            // at once instead of waiting for the next second tick.
            RefreshTime(null);
        }

        /// <summary>
        /// Time left until the daily settlement of the rank rewards.
        /// </summary>
        private void RefreshTime(object _obj)
        {
            DateTime now = TimeUtil.GetCurrentTimeByClient();
            // Seconds from now to the next reset, both taken from the client clock, cast to int
            // for the H:M:S formatter.
            int seconds = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetNextResetTimeByClient(), now);
            ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToFormatStringHMS(seconds));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickGetReward(GameObject _go)
        {
            // Only sends the claim request; nothing here changes the buttons, so they keep their
            // state until RefreshUI runs again.
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_007_ReceiveReward());
        }

        private void OnClickFight(GameObject _go)
        {
            // With no challenges left, Fight opens the purchase panel instead of the opponent
            // choice.
            if (Singleton<ArenaMgr>.instance.ChallengeTimes <= 0)
            {
                OnClickResetNum(_go);
                return;
            }
            GUIWndArenaChoice.instance.OpenWnd();
        }

        private void OnClickResetNum(GameObject _go)
        {
            // The price label is filled each time the panel opens, so it always shows the current
            // config value.
            ALUGUICommon.setLabelTxt(wnd.resetCostNumTxt, GeneralTable.Instance.Arena1Price);
            ALUGUICommon.setGameObjEnable(wnd.resetWndGo, true);
        }

        private void OnClickResetClose(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.resetWndGo, false);
        }

        /// <summary>
        /// Buying the challenges again costs diamonds; without enough the confirm offers the recharge
        /// list and nothing is sent.
        /// </summary>
        private void OnClickResetUse(GameObject _go)
        {
            // Compares the whole diamond balance against the same price the panel shows.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < GeneralTable.Instance.Arena1Price)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance
                    .OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), () =>
                    {
                        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
                    });
                return;
            }
            // The panel closes right after sending; the challenge count on screen changes only
            // when RefreshUI runs again.
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_006_ResetChallengeTimes());
            ALUGUICommon.setGameObjEnable(wnd.resetWndGo, false);
        }

        private void OnClickTeamEditor(GameObject _go)
        {
            GUIWndArenaTeamEdit.instance.ShowDefendWnd();
        }

        private void OnClickRewardPreview(GameObject _go)
        {
            GUIWndArenaRewardPreview.instance.showWnd(null);
        }

        /// <summary>
        /// The record window opens once the record list has come back.
        /// </summary>
        private void OnClickRecord(GameObject _go)
        {
            // The record red dot is hidden at once, before the list request returns.
            ALUGUICommon.setGameObjEnable(wnd.goRecordRedpoint, false);
            Singleton<ArenaMgr>.instance.GetBattleRecordList(() =>
            {
                GUIWndArenaRecord.instance.showWnd(null);
            });
        }
    }
}

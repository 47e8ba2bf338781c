/*
 * Fills one battle-record row with the opponent's name, level, time, rank change and head icon,
 * plus win/lose and attack/defend markers, and wires three buttons. SetInfo keeps the record and
 * the opponent uid, and every click handler reads them, so the buttons rely on SetInfo having run.
 * The watch button copies the record's details into ArenaMgr before it starts the replay. The
 * statistics button asks ArenaMgr for a battle outline and opens the details window from the data
 * ArenaMgr holds when the callback runs.
 */
using System;
using GarvaFen;
using GC2GS;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndArenaRecordGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoArenaRecordGridItem>
    {
        private long uid;
        private GC2GS_ArenaBattleRecordInfo _m_RecordInfo;
        private WCGGuiWndSprite headIcon;

        public GUIWndArenaRecordGridItem(GUIMonoArenaRecordGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            this.headIcon = new WCGGuiWndSprite(this.wnd.headIconImg);
            ALUGUICommon.combineBtnClick(this.wnd.playerBtn, new Action<GameObject>(this.onClickPlayerBtn));
            ALUGUICommon.combineBtnClick(this.wnd.watchBtn, new Action<GameObject>(this.onClickWatchBtn));
            ALUGUICommon.combineBtnClick(this.wnd.btnViewStatistic, new Action<GameObject>(this.BtnViewStatisticOnClick));
        }

        public void SetInfo(GC2GS_ArenaBattleRecordInfo _info)
        {
            if (_info == null)
            {
                return;
            }
            // The record is kept for the click handlers, which read its replay id, record id,
            // result and opponent details.
            this._m_RecordInfo = _info;
            ALUGUICommon.setLabelTxt(this.wnd.nameTxt, _info.getEName());
            ALUGUICommon.setLabelTxt(this.wnd.levelTxt, _info.getELevel());
            // The time shows as month/day/year hour:minute:second. The year has 2000 subtracted,
            // and each part is padded to at least two digits by D2, so a month of 3 prints as 03.
            DateTime dataTime = TimeUtil.GetDataTime(_info.getTm());
            ALUGUICommon.setLabelTxt(this.wnd.timeTxt, string.Format("{0}/{1}/{2} {3}:{4}:{5}", new object[]
            {
                dataTime.Month.ToString("D2"),
                dataTime.Day.ToString("D2"),
                (dataTime.Year - 2000).ToString("D2"),
                dataTime.Hour.ToString("D2"),
                dataTime.Minute.ToString("D2"),
                dataTime.Second.ToString("D2")
            }));
            ALUGUICommon.setLabelTxt(this.wnd.rankChangeNumTxt, _info.getRankChange());
            MasterIconDoc masterIconDoc = MasterIconDocTable.MasterIconDocsByKey(_info.getEIcon());
            this.headIcon.setTexture(masterIconDoc.MasterIcon.Value.MainId, masterIconDoc.MasterIcon.Value.SubId);
            this.uid = _info.getEUid();
            // Win and loss each turn on one member of three pairs (rank arrow, result text, result
            // marker) and turn off the other, so a recycled row never shows both results.
            if (_info.getWin())
            {
                ALUGUICommon.setGameObjEnable(this.wnd.rankUpGo, true);
                ALUGUICommon.setGameObjEnable(this.wnd.rankDownGo, false);
                ALUGUICommon.setGameObjEnable(this.wnd.winTxt, true);
                ALUGUICommon.setGameObjEnable(this.wnd.loseTxt, false);
                ALUGUICommon.setGameObjEnable(this.wnd.loseGo, false);
                ALUGUICommon.setGameObjEnable(this.wnd.winGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(this.wnd.rankUpGo, false);
                ALUGUICommon.setGameObjEnable(this.wnd.rankDownGo, true);
                ALUGUICommon.setGameObjEnable(this.wnd.winTxt, false);
                ALUGUICommon.setGameObjEnable(this.wnd.loseTxt, true);
                ALUGUICommon.setGameObjEnable(this.wnd.loseGo, true);
                ALUGUICommon.setGameObjEnable(this.wnd.winGo, false);
            }
            // Only the icon for the side this record was fought on is recoloured: normal colour on
            // a win, grey on a loss. The other icon is hidden just below, so any colour left from
            // an earlier record stays out of view.
            if (_info.getAttack())
            {
                if (_info.getWin())
                {
                    SLGGameCommonInfo.disgrayImage(this.wnd.attackImg);
                }
                else
                {
                    SLGGameCommonInfo.grayImage(this.wnd.attackImg);
                }
            }
            else if (_info.getWin())
            {
                SLGGameCommonInfo.disgrayImage(this.wnd.defendImg);
            }
            else
            {
                SLGGameCommonInfo.grayImage(this.wnd.defendImg);
            }
            ALUGUICommon.setGameObjEnable(this.wnd.attackImg, _info.getAttack());
            ALUGUICommon.setGameObjEnable(this.wnd.defendImg, !_info.getAttack());
        }

        private void onClickPlayerBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_002_QueryDefineTeam(this.uid));
        }

        private void onClickWatchBtn(GameObject _go)
        {
            UGUITool.IgnoreRaycast(this.wnd.watchBtn, 1f);
            // ArenaMgr's fields are set before ShowRePlay so they describe the replayed battle.
            // ItemReward is set to null so no reward from an earlier setting remains.
            ArenaMgr.instance.RankChange = this._m_RecordInfo.getRankChange();
            ArenaMgr.instance.IsWin = this._m_RecordInfo.getWin();
            ArenaMgr.instance.EnemyName = this._m_RecordInfo.getEName();
            ArenaMgr.instance.EnemyHeadIconId = this._m_RecordInfo.getEIcon();
            ArenaMgr.instance.ItemReward = null;
            ArenaMgr.instance.ArenaRecordId = this._m_RecordInfo.getId();
            ArenaMgr.instance.ShowRePlay(this._m_RecordInfo.getFightId());
        }

        /// <summary>
        /// The details window opens only in the callback, where both hero lists are read from
        /// ArenaMgr.MailDataRecordInfo after the outline for this record id has been requested.
        /// </summary>
        private void BtnViewStatisticOnClick(GameObject _go)
        {
            ArenaMgr.instance.GetBattleOutline(this._m_RecordInfo.getId(), new Action(this.GetBattleOutlineCallBack));
        }

        private void GetBattleOutlineCallBack()
        {
            GUIWndArenaDetails.instance.ShowWin(this._m_RecordInfo.getWin(), this._m_RecordInfo.getEName(), ArenaMgr.instance.MailDataRecordInfo.EnemyTeamData.HeroList, ArenaMgr.instance.MailDataRecordInfo.MyTeamData.HeroList, this._m_RecordInfo.getAttack(), null);
        }

        /// <summary>
        /// Reset frees the head texture but keeps the wrapper so the row can be reused.
        /// </summary>
        protected override void _onReset()
        {
            if (this.headIcon != null)
            {
                this.headIcon.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (this.headIcon != null)
            {
                this.headIcon.discard();
                this.headIcon = null;
            }
        }
    }
}

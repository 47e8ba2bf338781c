/*
 * Shows one battle or scouting report taken from a MailInfo. _refresh fills every label, the
 * resource and reward slots, both team panels and the button states from _m_vMailInfo and
 * _m_eSource. Own reports arrive through GetRecordInfoOpenWnd or BattleBackOpenWnd and reach
 * _openMail, which marks them read and hides other mail detail windows; chat reports arrive
 * through OpenShareWnd. While shown, the window listens for mail list updates and closes if its
 * own mail is gone from MailMgr. Paging, deleting and collecting go through the mail list window
 * or server requests and never change the mail here.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 战报：标题与内容、战果、位置（前往）、时间，掠夺的资源与获得的奖励，双方队伍（取得战斗记录后），
    /// 回放、统计、分享、删除、收藏、上一封、下一封。自己的战报先经 MailMgr 取战斗记录（011_008）再显示；
    /// 聊天中分享的战报（OpenShareWnd）只显示，不能删除、收藏与翻页。
    /// </summary>
    public class GUIWndMailBattleRecord : SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>
    {
        /// <summary>
        /// The report on display; every button handler reads it, so it must be set before the
        /// window is shown.
        /// </summary>
        private MailInfo _m_vMailInfo;
        /// <summary>战报的来源（聊天中分享的战报不能删除、收藏与翻页）</summary>
        private ShareReportSourceType _m_eSource;
        /// <summary>
        /// Built once from the prefab's resource slots; their count caps how many looted resources
        /// can be shown.
        /// </summary>
        private List<GUIWndSubSpiedOnItem> _m_wResItems = new List<GUIWndSubSpiedOnItem>();
        /// <summary>
        /// Built once from the prefab's reward slots; their count caps how many rewards can be
        /// shown.
        /// </summary>
        private List<GUIWndBackpackItem> _m_wRewardItems = new List<GUIWndBackpackItem>();
        private GUIWndBattleDetailPlayInfo _m_wMyDetail;
        private GUIWndBattleDetailPlayInfo _m_wEnemyDetail;

        public GUIWndMailBattleRecord()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoMailBattleRecord.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMailBattleRecord.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.resourcesItems)
            {
                for (int i = 0; i < wnd.resourcesItems.Count; i++)
                {
                    // Empty prefab slots are skipped, so this list is compacted and may be shorter
                    // than resourcesItems.
                    if (null != wnd.resourcesItems[i])
                        _m_wResItems.Add(new GUIWndSubSpiedOnItem(wnd.resourcesItems[i]));
                }
            }
            if (null != wnd.rewardItems)
            {
                for (int i = 0; i < wnd.rewardItems.Count; i++)
                {
                    if (null != wnd.rewardItems[i])
                        _m_wRewardItems.Add(new GUIWndBackpackItem(wnd.rewardItems[i]));
                }
            }
            // Either team panel may be missing from the prefab; later code checks both for null.
            if (null != wnd.myBattleDetailPlayInfo)
                _m_wMyDetail = new GUIWndBattleDetailPlayInfo(wnd.myBattleDetailPlayInfo);
            if (null != wnd.enemyBattleDetailPlayInfo)
                _m_wEnemyDetail = new GUIWndBattleDetailPlayInfo(wnd.enemyBattleDetailPlayInfo);

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnGoto, _onClickGoto);
            ALUGUICommon.combineBtnClick(wnd.btnDel, _onClickDel);
            ALUGUICommon.combineBtnClick(wnd.btnCollect, _onClickCollect);
            ALUGUICommon.combineBtnClick(wnd.btnPre, _onClickPre);
            ALUGUICommon.combineBtnClick(wnd.btnNext, _onClickNext);
            ALUGUICommon.combineBtnClick(wnd.btnRePlay, _onClickRePlay);
            ALUGUICommon.combineBtnClick(wnd.btnStatistics, _onClickStatistics);
            ALUGUICommon.combineBtnClick(wnd.btnShare, _onClickShare);
        }

        protected override void _onShowWnd()
        {
            // Registered on every show and removed in _onHideWnd, so exactly one listener exists
            // while the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, _onMailListChange);
            _refresh();
            // 1.0 puts the vertical scroll at the top, so each report starts from its first line.
            if (null != wnd.scrollRect)
                wnd.scrollRect.verticalNormalizedPosition = 1.0f;
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, _onMailListChange);
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_wResItems.Count; i++)
                _m_wResItems[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_wResItems.Count; i++)
                _m_wResItems[i].discard();
            _m_wResItems.Clear();
            _m_wRewardItems.Clear();
            if (null != _m_wMyDetail)
                _m_wMyDetail.discard();
            if (null != _m_wEnemyDetail)
                _m_wEnemyDetail.discard();
            _m_wMyDetail = null;
            _m_wEnemyDetail = null;
            _m_vMailInfo = null;
        }

        /// <summary>
        /// 打开自己的一封战报：先取战斗记录（有时），取得后显示；未读时标为已读
        /// </summary>
        public void GetRecordInfoOpenWnd(MailInfo _info)
        {
            if (null == _info)
                return;
            // _openMail is passed as the callback to MailMgr.RequestBattleRecord, so the window
            // opens from there, not here.
            Singleton<MailMgr>.instance.RequestBattleRecord(_info, _openMail);
        }

        /// <summary>回放结束回到主场景后重新打开回放的那封战报</summary>
        public void BattleBackOpenWnd()
        {
            MailInfo _t_info = Singleton<MailMgr>.instance.CurPlayMailInfo;
            // Cleared before use, so a later return from battle does not reopen the same report.
            Singleton<MailMgr>.instance.CurPlayMailInfo = null;
            if (null == _t_info)
            {
                // When no replayed mail is remembered, the war report tab of the mail list opens
                // instead.
                SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(MailMainType.WarReport);
                return;
            }
            _openMail(_t_info);
        }

        /// <summary>显示聊天中别人分享的战报</summary>
        public void OpenShareWnd(MailInfo _info)
        {
            if (null == _info)
                return;
            // A chat source hides replay, share, delete, collect and paging in _refresh, and no
            // read request is sent.
            _m_eSource = ShareReportSourceType.Chat;
            _m_vMailInfo = _info;
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        private void _openMail(MailInfo _info)
        {
            _m_eSource = ShareReportSourceType.Mail;
            _m_vMailInfo = _info;
            // The spy record and system mail windows are closed so they are not left open
            // alongside this one.
            if (SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.isShow)
                SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.hideWnd();
            if (SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance.isShow)
                SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>.instance.hideWnd();
            // A read request is sent only for unread mail, so reopening a report already read
            // sends nothing.
            if (!_info.isRead)
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_003_ReadMail.make_011_003_ReadMail(_info.sId));
            // An already shown window is refreshed in place, as happens when paging to another
            // report.
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        private void _refresh()
        {
            if (null == _m_vMailInfo)
                return;
            MailInfo _t_info = _m_vMailInfo;
            // A scouting report swaps the battle section for the spy section; the rest is filled
            // the same way.
            bool _t_isSpy = _t_info.mailMultiType == MailMultiType.SpiedOnReport;
            ALUGUICommon.setGameObjEnable(wnd.goBattle, !_t_isSpy);
            ALUGUICommon.setGameObjEnable(wnd.goSpy, _t_isSpy);

            ALUGUICommon.setLabelTxt(wnd.txtContent, _t_info.content);
            ALUGUICommon.setGameObjEnable(wnd.goResult, !string.IsNullOrEmpty(_t_info.subTitle));
            ALUGUICommon.setLabelTxt(wnd.txtResultContent, _t_info.subTitle);
            // An Error result also counts as not won here, so it shows the failure label.
            bool _t_win = GetBattleResult(_t_info) == MailBattleResult.Win;
            ALUGUICommon.setGameObjEnable(wnd.txtSuccess, _t_win);
            ALUGUICommon.setGameObjEnable(wnd.txtFailures, !_t_win);
            // The title goes into both labels; only the one matching the result is visible.
            ALUGUICommon.setLabelTxt(wnd.txtSuccess, _t_info.title);
            ALUGUICommon.setLabelTxt(wnd.txtFailures, _t_info.title);
            // For example, coordinate (120, 45) shows "X:120 Y:45".
            ALUGUICommon.setLabelTxt(wnd.txtPos, StringUtil.StringBuild("X:", _t_info.coordinate.x.ToString(), " Y:", _t_info.coordinate.y.ToString()));
            ALUGUICommon.setLabelTxt(wnd.txtSendTime, _t_info.sTime.ToString("yyyy/MM/dd HH:mm:ss"));

            // 掠夺的资源
            ALUGUICommon.setGameObjEnable(wnd.goResNull, _t_info.resList.Count == 0);
            ALUGUICommon.setGameObjEnable(wnd.goResList, _t_info.resList.Count > 0);
            ALUGUICommon.setLabelTxt(wnd.txtSnatch, _t_info.resList.Count > 0 ? SLGLanguageSqlite.instance.GetLanguage("MailSnatch") : string.Empty);
            // Slots past the resource count are hidden, and resources past the slot count are not
            // shown. For example, 3 resources in 5 slots show slots 0 to 2 and hide slots 3 and 4.
            for (int i = 0; i < _m_wResItems.Count; i++)
            {
                if (i < _t_info.resList.Count)
                {
                    _m_wResItems[i].showWnd();
                    _m_wResItems[i].RefreshItem(_t_info.resList[i], true);
                }
                else
                {
                    _m_wResItems[i].hideWnd();
                }
            }
            // 获得的奖励
            ALUGUICommon.setGameObjEnable(wnd.goRewardNull, _t_info.itemList.Count == 0);
            ALUGUICommon.setGameObjEnable(wnd.goRewardList, _t_info.itemList.Count > 0);
            // Rewards follow the same rule as resources, using their own slot list.
            for (int i = 0; i < _m_wRewardItems.Count; i++)
            {
                if (i < _t_info.itemList.Count)
                {
                    _m_wRewardItems[i].showWnd();
                    _m_wRewardItems[i].SetItemData(_t_info.itemList[i], false, true);
                }
                else
                {
                    _m_wRewardItems[i].hideWnd();
                }
            }

            _refreshDetail();

            // 回放与统计要有战斗记录；分享的战报不能删除、收藏与翻页
            bool _t_hasRecord = null != Singleton<MailMgr>.instance.GetBattleRecord(_t_info);
            // The record is looked up in MailMgr, so replay depends on it having been fetched,
            // while statistics need only mailDataRecord on the mail.
            ALUGUICommon.setGameObjEnable(wnd.btnRePlay, _m_eSource != ShareReportSourceType.Chat && _t_hasRecord);
            ALUGUICommon.setGameObjEnable(wnd.btnStatistics, null != _t_info.mailDataRecord);
            ALUGUICommon.setGameObjEnable(wnd.btnShare, _m_eSource != ShareReportSourceType.Chat);
            // Revenge is always hidden in this window.
            ALUGUICommon.setGameObjEnable(wnd.btnRevenge, false);
            ALUGUICommon.setGameObjEnable(wnd.btnDel, _m_eSource != ShareReportSourceType.Chat);
            ALUGUICommon.setGameObjEnable(wnd.btnCollect, _m_eSource != ShareReportSourceType.Chat);

            GUIWndMailList _t_list = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
            // A chat report gets -1. Any negative index hides both paging buttons and empties the
            // page label.
            int _t_index = _m_eSource == ShareReportSourceType.Chat ? -1 : _t_list.GetMailIndex(_t_info);
            ALUGUICommon.setGameObjEnable(wnd.btnPre, _t_index >= 0 && _t_list.GetMailIndexExist(true, _t_info));
            ALUGUICommon.setGameObjEnable(wnd.btnNext, _t_index >= 0 && _t_list.GetMailIndexExist(false, _t_info));
            // The page label counts from 1; index 2 of 20 mails shows "3/20".
            ALUGUICommon.setLabelTxt(wnd.txtPage, _t_index >= 0 ? StringUtil.StringBuild((_t_index + 1).ToString(), "/", _t_list.GetMailCount().ToString()) : string.Empty);
        }

        /// <summary>双方队伍：有战斗记录的附加信息时显示</summary>
        private void _refreshDetail()
        {
            SLGBattle.MailDataRecord _t_data = _m_vMailInfo.mailDataRecord;
            // Both team records are required; without them the detail section is hidden and
            // neither panel is touched.
            bool _t_show = null != _t_data && null != _t_data.MyTeamData && null != _t_data.EnemyTeamData;
            ALUGUICommon.setGameObjEnable(wnd.goBattleDetail, _t_show);
            // The soldier death panel is always hidden here.
            ALUGUICommon.setGameObjEnable(wnd.goSoliderDie, false);
            if (!_t_show)
                return;
            CharacterMgr _t_me = Singleton<CharacterMgr>.instance;
            // The own side always uses the current player's level, guild code and name rather than
            // values from the mail.
            if (null != _m_wMyDetail)
                _m_wMyDetail.InitializeTeam(_t_data.MyTeamData, new MailPlayerBaseInfo(_t_me.PlayerLevel, _t_me.GuildCode, _t_me.PlayerName));
            if (null == _m_wEnemyDetail)
                return;
            // monsterID -1 marks a player opponent; enemyPlayerBaseInfo is preferred and
            // playerInfo is the fallback.
            if (_m_vMailInfo.monsterID == -1)
            {
                MailPlayerBaseInfo _t_enemy = _m_vMailInfo.enemyPlayerBaseInfo ?? _m_vMailInfo.playerInfo;
                if (null != _t_enemy)
                    _m_wEnemyDetail.InitializeTeam(_t_data.EnemyTeamData, _t_enemy);
            }
            else if (_m_vMailInfo.monsterID != DmConstant.CityDefendingTroopsId && GrandMapMonsterTable.ContainsKey(_m_vMailInfo.monsterID))
            {
                // City defenders and ids missing from GrandMapMonsterTable are skipped, so the
                // enemy panel is not initialised for them.
                GrandMapMonster _t_monster = GrandMapMonsterTable.GrandMapMonstersByKey(_m_vMailInfo.monsterID);
                // At least one icon is needed because Icon(0) is read and its Value used directly.
                if (_t_monster.IconLength > 0)
                    _m_wEnemyDetail.InitializeMonster(_t_data.EnemyTeamData, SLGLanguageSqlite.instance.GetLanguage(_t_monster.NameKey), _t_monster.Level, _t_monster.Icon(0).Value);
            }
        }

        /// <summary>
        /// 战报的战果：战报类型（EnumBattleReport）的名字带 Win 的为胜（…Win、…_Win、…WinBack、…Win_Army），
        /// 带 Error 的为战斗出错，其余为败
        /// </summary>
        public static MailBattleResult GetBattleResult(MailInfo _info)
        {
            // A reportId of 0 counts as a loss without reading battleReport.
            if (_info.reportId == 0)
                return MailBattleResult.Lose;
            string _t_type = _info.battleReport.Type.ToString();
            // Win is checked first, so a name containing both Win and Error counts as a win.
            // Contains is case-sensitive, so a lower-case "win" does not match.
            if (_t_type.Contains("Win"))
                return MailBattleResult.Win;
            return _t_type.Contains("Error") ? MailBattleResult.Error : MailBattleResult.Lose;
        }

        private void _onMailListChange(object _params)
        {
            // The delete button does not close the window; it closes here once an update no longer
            // lists this mail in mailInfoDic. Chat reports are never closed this way.
            if (_m_eSource != ShareReportSourceType.Chat && null != _m_vMailInfo && !Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(_m_vMailInfo.sId))
                hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
            // After a replay (IsBattleBack), closing an own report returns to the war report list.
            if (_m_eSource != ShareReportSourceType.Chat && Singleton<MailMgr>.instance.IsBattleBack)
                SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(MailMainType.WarReport);
        }

        private void _onClickGoto(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.hideWnd();
            // Both this window and the mail list are hidden before the world map moves to the
            // report's coordinate.
            Singleton<WorldMapMgr>.instance.GoToCoordinate(_m_vMailInfo.coordinate, true, false, true, 1);
        }

        private void _onClickDel(GameObject _go)
        {
            // 011_004 takes a list of ids, so the single id is wrapped in one.
            List<long> _t_ids = new List<long>();
            _t_ids.Add(_m_vMailInfo.sId);
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(_t_ids));
        }

        private void _onClickCollect(GameObject _go)
        {
            // isCollect is only read here and not changed by this window.
            if (_m_vMailInfo.isCollect)
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_007_CancelCollectMail(_m_vMailInfo.sId));
            else
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_005_CollectMail.make_011_005_CollectMail(_m_vMailInfo.sId));
        }

        private void _onClickPre(GameObject _go)
        {
            // true asks the mail list for the previous mail and false for the next, matching the
            // GetMailIndexExist calls in _refresh.
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(true, _m_vMailInfo);
        }

        private void _onClickNext(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(false, _m_vMailInfo);
        }

        private void _onClickRePlay(GameObject _go)
        {
            // The windows are hidden only when PlayBattleRecord returns true.
            if (Singleton<MailMgr>.instance.PlayBattleRecord(_m_vMailInfo))
            {
                hideWnd();
                SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.hideWnd();
            }
        }

        /// <summary>统计：双方武将的数据（敌方在前，与回放结算相同）</summary>
        private void _onClickStatistics(GameObject _go)
        {
            SLGBattle.MailDataRecord _t_data = _m_vMailInfo.mailDataRecord;
            if (null == _t_data || null == _t_data.MyTeamData || null == _t_data.EnemyTeamData)
                return;
            // The name stays empty for a player opponent without enemyPlayerBaseInfo; unlike
            // _refreshDetail, playerInfo is not used here.
            string _t_name = string.Empty;
            if (_m_vMailInfo.monsterID == -1)
            {
                if (null != _m_vMailInfo.enemyPlayerBaseInfo)
                    _t_name = _m_vMailInfo.enemyPlayerBaseInfo.Name;
            }
            else if (_m_vMailInfo.monsterID == DmConstant.CityDefendingTroopsId)
            {
                _t_name = SLGLanguageSqlite.instance.GetLanguage("WorldCityArmy");
            }
            else if (GrandMapMonsterTable.ContainsKey(_m_vMailInfo.monsterID))
            {
                GrandMapMonster _t_monster = GrandMapMonsterTable.GrandMapMonstersByKey(_m_vMailInfo.monsterID);
                // A monster's name gets "Lv" and its level appended; a level 5 monster shows its
                // name followed by Lv5.
                _t_name = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_monster.NameKey), "Lv", _t_monster.Level);
            }
            // Enemy heroes are passed before own heroes.
            GUIWndArenaDetails.instance.ShowWin(GetBattleResult(_m_vMailInfo) == MailBattleResult.Win, _t_name, _t_data.EnemyTeamData.HeroList, _t_data.MyTeamData.HeroList, true, null);
        }

        private void _onClickShare(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.SetShareReportMail(_m_vMailInfo.sId);
        }
    }
}

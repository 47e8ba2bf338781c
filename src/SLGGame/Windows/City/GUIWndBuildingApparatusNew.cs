/*
 * Shows one apparatus level and lets the player upgrade it, cancel the upgrade, speed it up or ask
 * for help. OpenWnd stores the model and either redraws in place or shows the window, and showing
 * leads to RefreshWnd. RefreshWnd finds the next level, fills the name and the attributes,
 * switches between the max, upgrading and ready groups, and feeds the next level to the upgrade
 * grid. _update runs every second and on each redraw to keep the countdown and the free, speed and
 * help buttons current. Server callbacks about apparatus refresh, upgrade, cancel and speed
 * trigger a full redraw.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 一件机关武备的详情与升级界面（兵器工厂界面里点一件武备打开）：名字与等级，各项属性的当前值与下一级的值，
    /// 升级条件（GuiWndApparatusUpgradeGird：升级队列、需要的建筑、消耗的资源），升级或花水晶立即升级；
    /// 升级中显示倒计时、加速、免费完成、取消与公会求助；已满级时显示 maxGo。
    /// 配置 id 的百位以上为武备，个位十位为等级（同 GuiWndApparatusInfoGird），下一级为 id + 1。
    /// </summary>
    public class GUIWndBuildingApparatusNew : SLGBasicUIWnd<GUIWndBuildingApparatusNew, GUIMonoBuildingApparatusNew>
    {
        /// <summary>
        /// Null until OpenWnd and again after discard; every handler checks it before use.
        /// </summary>
        private ApparatusItemModel _m_model;
        private GuiWndApparatusUpgradeGird _m_upgradeGird;

        public GUIWndBuildingApparatusNew() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoBuildingApparatusNew.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoBuildingApparatusNew.objName; } }

        /// <summary>
        /// The upgrade grid is optional, but apparatusUpgradeInfo and apparatusReadyUpgradeInfo are
        /// dereferenced directly and must exist.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.upgradeGird)
                _m_upgradeGird = new GuiWndApparatusUpgradeGird(wnd.upgradeGird);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, _onClickDetailsBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusUpgradeInfo.cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusUpgradeInfo.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusUpgradeInfo.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusUpgradeInfo.helpBtn, _onClickHelpBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusReadyUpgradeInfo.upgradeBtn, _onClickUpgradeBtn);
            ALUGUICommon.combineBtnClick(wnd.apparatusReadyUpgradeInfo.gradeInstantlyBtn, _onClickGradeInstantlyBtn);
        }

        /// <summary>
        /// The grid is shown before RefreshWnd so the redraw fills a visible grid.
        /// </summary>
        protected override void _onShowWnd()
        {
            if (null != _m_upgradeGird)
                _m_upgradeGird.showWnd();
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, RefreshWnd);
            if (null != _m_upgradeGird)
                _m_upgradeGird.hideWnd();
        }

        protected override void _onReset()
        {
            if (null != _m_upgradeGird)
                _m_upgradeGird.resetWnd();
        }

        /// <summary>
        /// Clearing the model makes a later show without OpenWnd draw nothing, because RefreshWnd
        /// returns on a null model.
        /// </summary>
        protected override void _onDiscard()
        {
            if (null != _m_upgradeGird)
                _m_upgradeGird.discard();
            _m_upgradeGird = null;
            _m_model = null;
        }

        /// <summary>
        /// 打开一件武备的详情
        /// </summary>
        public void OpenWnd(ApparatusItemModel _model)
        {
            // When the window is already loaded and visible, it redraws in place; otherwise
            // showWnd opens it and _onShowWnd draws the model that was just stored.
            _m_model = _model;
            if (isLoaded && IsShow)
                RefreshWnd(null);
            else
                showWnd();
        }

        /// <summary>
        /// 下一级的配置 id；已满级（表中没有下一级）时为 0
        /// </summary>
        private static int _getNextId(ArmyApparatus _doc)
        {
            // Scans the whole table for Id + 1. Example: 1205 gives 1206 if that row exists, and 0
            // if it does not, which the caller treats as max level.
            int _t_next = _doc.Id + 1;
            for (int i = 0; i < ArmyApparatusTable.Count; i++)
            {
                if (ArmyApparatusTable.ArmyApparatuss(i).Id == _t_next)
                    return _t_next;
            }
            return 0;
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd || null == _m_model)
                return;
            ArmyApparatus _t_doc = _m_model.RefData;
            int _t_nextId = _getNextId(_t_doc);
            // Max level is decided only by the missing next row, not by any level field.
            bool _t_max = _t_nextId == 0;
            bool _t_upgrade = _m_model.IsUpgrade;

            // Shows the localized name followed by the localized "Level" text filled with AppLv.
            ALUGUICommon.setLabelTxt(wnd.apparatusNameTxt, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_doc.Appname), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_doc.AppLv)));
            _refreshProperty(_t_doc, _t_nextId);

            // maxGo, the upgrading groups and the ready groups are switched separately. The ready
            // groups appear only when the apparatus is neither at max nor upgrading, and the ready
            // time row is always hidden.
            ALUGUICommon.setGameObjEnable(wnd.maxGo, _t_max);
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.parentGo, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.parentFunGo, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.apparatusReadyUpgradeInfo.parentGo, !_t_max && !_t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.apparatusReadyUpgradeInfo.parentFunGo, !_t_max && !_t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.apparatusReadyUpgradeInfo.timeGo, false);
            if (null != _m_upgradeGird)
            {
                if (_t_max)
                {
                    // At max level the grid is emptied. Otherwise it checks the next level's
                    // requirements against the Ordnance building.
                    _m_upgradeGird.clearAll();
                }
                else
                {
                    BaseBuildingModel _t_ordnance = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
                    _m_upgradeGird.RefreshListData(_t_ordnance, new ApparatusItemModel(_t_nextId));
                }
            }
            if (!_t_max && !_t_upgrade)
            {
                // The crystal price is for the next level's doc, because that is the level being
                // bought.
                ALUGUICommon.setLabelTxt(wnd.apparatusReadyUpgradeInfo.goldTxt, PriceExchangeMgr.instance.getImmediatelyCostDiamond(
                    PriceExchangeType.ApparatusPriceExchange, ArmyApparatusTable.ArmyApparatussByKey(_t_nextId), 0f, true));
            }
            // Updates the countdown and buttons at once instead of waiting for the next timer
            // tick.
            _update(null);
        }

        /// <summary>
        /// 各项属性：名字，当前值，下一级的值（满级时不显示）
        /// </summary>
        private void _refreshProperty(ArmyApparatus _doc, int _nextId)
        {
            // Row i shows attribute i of the current level, with its name key built as
            // "Apparatus_" plus the attribute type. The next value is shown only when a next level
            // exists and has an attribute at the same index. Example: 3 current attributes and 2
            // next attributes give a third row with only the current value and no arrow.
            if (null == wnd.apparatusPropertyInfo)
                return;
            // At max level this falls back to the current doc, but _nextId being 0 already hides
            // every next value.
            ArmyApparatus _t_next = _nextId != 0 ? ArmyApparatusTable.ArmyApparatussByKey(_nextId) : _doc;
            for (int i = 0; i < wnd.apparatusPropertyInfo.Count; i++)
            {
                GUIMonoPropertyItem _t_item = wnd.apparatusPropertyInfo[i];
                bool _t_show = i < _doc.AppAttributeLength;
                ALUGUICommon.setGameObjEnable(_t_item.parentGo, _t_show);
                if (!_t_show)
                    continue;
                StructAppAttribute _t_attr = _doc.AppAttribute(i).Value;
                ALUGUICommon.setLabelTxt(_t_item.propertyName, SLGLanguageSqlite.instance.GetLanguage("Apparatus_" + _t_attr.AppAttributeType.ToString()));
                ALUGUICommon.setLabelTxt(_t_item.property1, _t_attr.AppAttributeValue);
                bool _t_hasNext = _nextId != 0 && i < _t_next.AppAttributeLength;
                ALUGUICommon.setGameObjEnable(_t_item.imageGo, _t_hasNext);
                ALUGUICommon.setGameObjEnable(_t_item.property2, _t_hasNext);
                if (_t_hasNext)
                    ALUGUICommon.setLabelTxt(_t_item.property2, _t_next.AppAttribute(i).Value.AppAttributeValue);
            }
        }

        private void _update(object _obj)
        {
            // Does nothing unless the model is upgrading, so the timer costs nothing on the ready
            // or max pages.
            if (null == wnd || null == _m_model || !_m_model.IsUpgrade)
                return;
            float _t_time = _m_model.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.apparatusUpgradeInfo.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_time, false));
            if (null != wnd.apparatusUpgradeInfo.upgradeSlider)
                wnd.apparatusUpgradeInfo.upgradeSlider.value = _m_model.GetUpgradeProgress();
            // Exactly one of free and speed is shown. Example: a FreeTime of 300 with 250 seconds
            // left shows free; 301 seconds left shows speed.
            bool _t_free = _t_time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.freeBtn, _t_free);
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.speedBtn, !_t_free);
            // Help needs both the model's flag and a guild id other than 0.
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.helpBtn, _m_model.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0);
            if (null != _m_upgradeGird)
                _m_upgradeGird.RefreshQueueUpdateTime();
        }

        private void _onClickUpgradeBtn(GameObject _go)
        {
            if (null != _m_model)
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_012_UpApparatus(_m_model.RefData.Id, 0));
        }

        private void _onClickGradeInstantlyBtn(GameObject _go)
        {
            if (null != _m_model)
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_012_UpApparatus(_m_model.RefData.Id, 1));
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            if (null == _m_model)
                return;
            // The id is captured before the confirm dialog, so confirming cancels the upgrade of
            // this apparatus.
            int _t_id = _m_model.RefData.Id;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () => WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_014_CancelUpApparatus(_t_id)));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != _m_model)
                QuickSkipUi.OpenApparatusSpeedUpWin(_m_model, null);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            // Sent directly, without a confirm dialog, when the free button is visible.
            if (null != _m_model)
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(_m_model.RefData.Id, 1, -1, 0));
        }

        private void _onClickHelpBtn(GameObject _go)
        {
            if (null == _m_model)
                return;
            // The flag is cleared locally before sending, so later _update ticks keep the help
            // button hidden.
            _m_model.CanAskForHelp = false;
            ALUGUICommon.setGameObjEnable(wnd.apparatusUpgradeInfo.helpBtn, false);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(_m_model.RefData.Id, 3, _m_model.RefData.Id);
        }

        private void _onClickDetailsBtn(GameObject _go)
        {
            if (null != _m_model)
                SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance.OpenWnd(EArmsType.Apparatus, _m_model.Id);
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}

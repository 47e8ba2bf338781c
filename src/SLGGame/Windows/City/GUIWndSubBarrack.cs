/*
 * Builds a read-only summary of one barracks type. At init it wraps the solider items of each
 * group object into lists that mirror the group list by index. Every refresh walks the solider
 * docs table, matches each doc to a group by barracks type and army kind, fills that group's items
 * in table order, hides the rest, and sums the available soldiers. While shown, it listens for the
 * second timer to tick the recruit countdown, and for building, speed-up, bubble and soldier count
 * messages to refresh; hiding removes those listeners. The barracks type property chooses which
 * building all of this reads.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面（GuiWndSoliderManage）里兵营的页：按兵种分组的士兵（可用数量，点一种打开兵营界面并选中它），
    /// 兵营里可用士兵的总数，正在招募的士兵、倒计时、取消与加速。魔法兵营的页见 GUIWndSubMagicBarrack。
    /// </summary>
    public class GUIWndSubBarrack : _ATALBasicUISubWnd<GUIMonoSubBarrack>
    {
        /// <summary>每组（兵种）的士兵条目</summary>
        private List<List<GUIWndSoliderItem>> _m_lGroupItem = new List<List<GUIWndSoliderItem>>();

        public GUIWndSubBarrack(GUIMonoSubBarrack _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// 这一页的兵营种类（基类构造时就会用到，所以是属性而不是字段）
        /// </summary>
        protected virtual EnumBarracksType _barracksType
        {
            get { return EnumBarracksType.Barracks; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.barrackGroupItemList)
            {
                for (int i = 0; i < wnd.barrackGroupItemList.Count; i++)
                {
                    // A list is added even for a null or empty group, so _m_lGroupItem[i] always
                    // lines up with wnd.barrackGroupItemList[i].
                    List<GUIWndSoliderItem> _t_items = new List<GUIWndSoliderItem>();
                    GUIMonoBarrackGroupItem _t_group = wnd.barrackGroupItemList[i];
                    if (null != _t_group && null != _t_group.soliderItem)
                    {
                        for (int j = 0; j < _t_group.soliderItem.Count; j++)
                            _t_items.Add(new GUIWndSoliderItem(_t_group.soliderItem[j]));
                    }
                    _m_lGroupItem.Add(_t_items);
                }
            }
            ALUGUICommon.combineBtnClick(wnd.cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.speedBtn, _onClickSpeedBtn);
        }

        protected override void _onShowWnd()
        {
            // Refreshes first so the page is filled before any message arrives.
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SOLDIER_NUM, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SOLDIER_NUM, RefreshWnd);
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_lGroupItem.Count; i++)
            {
                for (int j = 0; j < _m_lGroupItem[i].Count; j++)
                    _m_lGroupItem[i][j].resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            // Removes the message listeners so none of them calls into a discarded page.
            _onHideWnd();
            for (int i = 0; i < _m_lGroupItem.Count; i++)
            {
                for (int j = 0; j < _m_lGroupItem[i].Count; j++)
                    _m_lGroupItem[i][j].discard();
            }
            _m_lGroupItem.Clear();
        }

        private ArmyBuildingModel _getBarracks()
        {
            // Only MagicBarracks maps to the magic barracks building; every other value reads the
            // plain barracks.
            EnumBuildingType _t_type = _barracksType == EnumBarracksType.MagicBarracks ? EnumBuildingType.MagicBarracks : EnumBuildingType.Barracks;
            return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_t_type) as ArmyBuildingModel;
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            ArmyBuildingModel _t_barracks = _getBarracks();
            int _t_total = 0;
            for (int i = 0; i < _m_lGroupItem.Count; i++)
            {
                // Index i is valid here because the group lists were built one per entry of
                // barrackGroupItemList.
                EnumArmyKindType _t_kind = wnd.barrackGroupItemList[i].soliderType;
                int _t_index = 0;
                for (int k = 0; k < SoliderDocTable.Count; k++)
                {
                    SoliderDoc _t_doc = SoliderDocTable.SoliderDocs(k);
                    // A doc counts for this group only if it belongs to this page's barracks type
                    // and its actor's army kind is the group's kind.
                    if (_t_doc.BarracksType != _barracksType || ActorTable.ActorsByKey(_t_doc.Id).ArmyKindtype != _t_kind)
                        continue;
                    // Without a barracks building, each type is shown with a count of 0, so the
                    // items still appear.
                    ArmyBuildingModel.RecruitOrCureModel _t_model = null != _t_barracks ? _t_barracks.GetCanUseArmyModel(_t_doc.Id) : new ArmyBuildingModel.RecruitOrCureModel(_t_doc.Id, 0);
                    _t_total += _t_model.soliderNum;
                    // Types beyond the group's item count get no row, but they are still added to
                    // the total and _t_index still advances; for example, with 3 items and 5
                    // matching docs, docs 4 and 5 are counted but not shown.
                    if (_t_index < _m_lGroupItem[i].Count)
                    {
                        _m_lGroupItem[i][_t_index].showWnd();
                        _m_lGroupItem[i][_t_index].InitWnd(_t_model);
                    }
                    _t_index++;
                }
                // Items left after the last match are hidden; for example, 4 items and 2 matching
                // docs hide items 3 and 4.
                for (; _t_index < _m_lGroupItem[i].Count; _t_index++)
                    _m_lGroupItem[i][_t_index].hideWnd();
            }
            ALUGUICommon.setLabelTxt(wnd.numTxt, _t_total);

            // The recruit area shows only when a barracks exists and has something recruiting;
            // otherwise the empty marker shows instead.
            bool _t_recruit = null != _t_barracks && null != _t_barracks.recruiting;
            ALUGUICommon.setGameObjEnable(wnd.nullGo, !_t_recruit);
            ALUGUICommon.setGameObjEnable(wnd.funGo, _t_recruit);
            if (_t_recruit)
            {
                ALUGUICommon.setLabelTxt(wnd.soldernameTxt, SLGLanguageSqlite.instance.GetLanguage(_t_barracks.recruiting.actorRefData.Name));
                ALUGUICommon.setLabelTxt(wnd.solderNumTxt, _t_barracks.recruiting.soliderNum);
                // Fills the countdown at once instead of waiting for the next second tick.
                _update(null);
            }
        }

        private void _update(object _obj)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            // The timer keeps firing while the page is shown, so this returns quietly whenever
            // nothing is being recruited.
            if (null == wnd || null == _t_barracks || null == _t_barracks.recruiting)
                return;
            // ManageTime is cut to whole seconds for display.
            ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_barracks.ManageTime, false));
            if (null != wnd.timeSld)
                wnd.timeSld.value = _t_barracks.GetManageProgress();
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks)
                return;
            // The uid is copied now, so the confirm callback cancels the building that was current
            // when the button was pressed.
            long _t_uid = _t_barracks.BuildingUid;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () => WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_007_CancelRecruit(_t_uid)));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            QuickSkipUi.OpenSoliderSpeedUpWin(_getBarracks(), SpeedWinType.RecruitOrCureSpeed, null);
        }
    }
}

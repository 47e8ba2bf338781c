/*
 * The cure page shared by two hospital windows. The host fills the public fields with its own
 * controls, calls Init once, then Show with a building uid and Hide, with Reset and Discard at the
 * end. Refresh reads the hospital model and switches between an empty page, a curing page with
 * countdown, and a ready page. On the ready page the grid reports selection changes to
 * _refreshCost, which redraws totals and costs. The buttons only send requests; the server's
 * answers arrive as messages that Show subscribed to Refresh.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 医院的治疗页（医院界面 GUIWndHospital 与建筑管理界面的医院页 GUIWndSubHospital 共用）：
    /// 伤兵列表与选中的治疗数量、治疗消耗的资源、立即完成的水晶；治疗中时显示进度、取消与加速。
    /// 两个界面的 mono 各有一套同名的控件，由界面填入本类的字段。
    /// </summary>
    public class HospitalCurePanel
    {
        /// <summary>
        /// Must be assigned by the host before Init, which builds the grid from it.
        /// </summary>
        public GuiMonoHospitalGrid gridMono;
        public GameObject nullGo;
        public GameObject detailGo;
        // 治疗中
        public GameObject managingGo;
        public Text desTxt;
        public Text timeTxt;
        public Slider progressSilder;
        public GameObject managingFuncGo;
        public GameObject cancelBtn;
        public GameObject speedBtn;
        // 准备治疗
        public GameObject readyGo;
        public Text currentTxt;
        public Text totalTxt;
        public GameObject timeGo;
        public List<GuiMonoSoliderResourceItem> resouceItemList;
        public GameObject readyFuncGo;
        public GameObject completeImmediatelyBtn;
        public GameObject doneBtn;
        public Text immediatelyGold;

        private GuiWndHospitalGrid _m_grid;
        /// <summary>
        /// One wrapper per entry of resouceItemList, in the same order; they are the fixed slots
        /// for cost entries.
        /// </summary>
        private List<GUIWndSoliderResourceItem> _m_lResItem = new List<GUIWndSoliderResourceItem>();
        /// <summary>医院的建筑 uid（不大于 0 时取城内的医院）</summary>
        private long _m_uid;

        public void Init()
        {
            // Init must run before Show: Show and Refresh use _m_grid without a null check.
            _m_grid = new GuiWndHospitalGrid(gridMono);
            // The grid calls this whenever a chosen cure count changes.
            _m_grid.cureNumChangeAction = _refreshCost;
            if (null != resouceItemList)
            {
                for (int i = 0; i < resouceItemList.Count; i++)
                    _m_lResItem.Add(new GUIWndSoliderResourceItem(resouceItemList[i]));
            }
            ALUGUICommon.combineBtnClick(cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(completeImmediatelyBtn, _onClickCompleteImmediatelyBtn);
            ALUGUICommon.combineBtnClick(doneBtn, _onClickDoneBtn);
        }

        public void Show(long _uid)
        {
            _m_uid = _uid;
            _m_grid.showWnd();
            // Drawn before subscribing, so the page is correct at once rather than on the next
            // message.
            Refresh(null);
            // The one-second tick only moves the countdown; the other messages redraw the whole
            // page. Hide removes exactly these pairs, so both lists must change together.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SOLDIER_NUM, Refresh);
        }

        public void Hide()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SOLDIER_NUM, Refresh);
            if (null != _m_grid)
                _m_grid.hideWnd();
        }

        public void Reset()
        {
            if (null != _m_grid)
                _m_grid.resetWnd();
            for (int i = 0; i < _m_lResItem.Count; i++)
                _m_lResItem[i].resetWnd();
        }

        public void Discard()
        {
            // Handlers are removed first, so no message reaches a grid that is being discarded.
            Hide();
            if (null != _m_grid)
                _m_grid.discard();
            _m_grid = null;
            for (int i = 0; i < _m_lResItem.Count; i++)
                _m_lResItem[i].discard();
            _m_lResItem.Clear();
        }

        private ArmyBuildingModel _getHospital()
        {
            // A uid of 0 or less skips the lookup; a failed lookup falls back to the hospital
            // found by type. Example: Show(0) uses that fallback.
            BaseBuildingModel _t_info = _m_uid > 0 ? Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_m_uid) : null;
            if (null == _t_info)
                _t_info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital);
            // A building that is not an ArmyBuildingModel gives null, which callers treat as no
            // hospital.
            return _t_info as ArmyBuildingModel;
        }

        /// <summary>
        /// 按医院的状态重画：没有伤兵也不在治疗时显示空页；治疗中显示进度；否则显示伤兵的选择与消耗
        /// </summary>
        public void Refresh(object _obj)
        {
            ArmyBuildingModel _t_hospital = _getHospital();
            bool _t_cure = null != _t_hospital && _t_hospital.BuildingState == ArmyBuildingState.Cure;
            // A cure in progress counts as content even when no wounded remain.
            bool _t_has = null != _t_hospital && (_t_cure || _t_hospital.GetWoundedAllNum() > 0);
            ALUGUICommon.setGameObjEnable(nullGo, !_t_has);
            ALUGUICommon.setGameObjEnable(detailGo, _t_has);
            ALUGUICommon.setGameObjEnable(managingGo, _t_cure);
            ALUGUICommon.setGameObjEnable(managingFuncGo, _t_cure);
            ALUGUICommon.setGameObjEnable(readyGo, _t_has && !_t_cure);
            ALUGUICommon.setGameObjEnable(readyFuncGo, _t_has && !_t_cure);
            // On the empty page nothing below runs, so the grid is not filled.
            if (!_t_has)
                return;

            // Grid data is reloaded in both states before the state-specific parts are drawn.
            _m_grid.InitData(_t_hospital);
            if (_t_cure)
            {
                ALUGUICommon.setLabelTxt(desTxt, SLGLanguageSqlite.instance.getLanguage("Treatmenting2", _t_hospital.GetCureingAllNum()));
                // Draw the time now instead of waiting up to a second for the next tick.
                _update(null);
            }
            else
            {
                _refreshCost();
            }
        }

        /// <summary>
        /// 选中的治疗数量改变后：选中的总数、需要的资源（够不够）与立即完成要花的水晶。
        /// 治疗时长由服务器的计时给出，准备页不显示时长。
        /// </summary>
        private void _refreshCost()
        {
            ArmyBuildingModel _t_hospital = _getHospital();
            if (null == _t_hospital)
                return;
            int _t_sel = 0;
            // Selected total is the sum over all unit types, for example counts 20 and 5 give 25.
            foreach (int _t_num in _m_grid.cureNumDict.Values)
                _t_sel += _t_num;
            ALUGUICommon.setLabelTxt(currentTxt, _t_sel);
            ALUGUICommon.setLabelTxt(totalTxt, _t_hospital.GetWoundedAllNum());
            ALUGUICommon.setGameObjEnable(timeGo, false);

            int _t_index = 0;
            // Each cost entry fills the next slot in dictionary order. With 3 costs and 4 slots,
            // slot 4 is hidden; with 5 costs and 4 slots, the loop stops and the fifth cost has no
            // slot.
            foreach (KeyValuePair<int, int> _t_cost in _m_grid.costResourceDict)
            {
                if (_t_index >= _m_lResItem.Count)
                    break;
                _m_lResItem[_t_index].SetVisible(true);
                _m_lResItem[_t_index].SetInfo(_t_cost.Key, _t_cost.Value);
                _t_index++;
            }
            for (; _t_index < _m_lResItem.Count; _t_index++)
                _m_lResItem[_t_index].SetVisible(false);

            // Crystal cost for instant completion is derived from the whole cost dictionary, not
            // from the visible slots.
            ALUGUICommon.setLabelTxt(immediatelyGold, PriceExchangeMgr.instance.GetRequireResCost(_m_grid.costResourceDict));
        }

        private void _update(object _obj)
        {
            ArmyBuildingModel _t_hospital = _getHospital();
            // Outside Cure the tick does nothing, so the subscription costs little while idle.
            if (null == _t_hospital || _t_hospital.BuildingState != ArmyBuildingState.Cure)
                return;
            // The cast drops fractional seconds, as in the list row.
            ALUGUICommon.setLabelTxt(timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_hospital.ManageTime, false));
            if (null != progressSilder)
                progressSilder.value = _t_hospital.GetManageProgress();
        }

        /// <summary>
        /// Same sum as in _refreshCost; the buttons use it to refuse an empty selection.
        /// </summary>
        private int _selectNum()
        {
            int _t_sel = 0;
            foreach (int _t_num in _m_grid.cureNumDict.Values)
                _t_sel += _t_num;
            return _t_sel;
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            // The cancel request is sent only from the confirm dialog's callback.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () => WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_017_CancelCure()));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            QuickSkipUi.OpenSoliderSpeedUpWin(_getHospital(), SpeedWinType.RecruitOrCureSpeed, null);
        }

        private void _onClickDoneBtn(GameObject _go)
        {
            // Nothing is sent when no soldier is selected.
            if (_selectNum() <= 0)
                return;
            // The first argument is 0 here and 1 for instant completion; both send the same count
            // dictionary from the grid.
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_016_Cure(0, _m_grid.cureNumDict));
        }

        private void _onClickCompleteImmediatelyBtn(GameObject _go)
        {
            if (_selectNum() <= 0)
                return;
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_016_Cure(1, _m_grid.cureNumDict));
        }
    }
}

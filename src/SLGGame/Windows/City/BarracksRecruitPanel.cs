/*
 * Drives the recruit page for one kind of barracks, from a soldier list on the left to an idle,
 * recruiting or empty page on the right. Init wraps the supplied list and resource controls and
 * binds the buttons, slider and input field. Show draws once and then subscribes Refresh to server
 * callbacks and _update to the per-second timer; Hide removes the same subscriptions. Refresh
 * rebuilds the soldier ids for barracksType, picks a selection and calls SelectSolider, which
 * leads to _refreshSelect and then _setRecruitNum. The slider and the input both return to
 * _setRecruitNum, and the confirm buttons send a recruit message for the selected soldier and
 * count.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 兵营的招募页（兵营界面 GUIWndBarracks 与魔法兵营界面 GUIWndMagicBarracks 共用）：左边这种兵营的
    /// 士兵列表，右边选中士兵的属性；空闲时选择招募数量（滑条与输入框）、消耗的资源与立即完成的水晶，
    /// 招募中时显示进度、取消与加速；城内还没有这座兵营时显示空页与前往按钮。
    /// 两个界面的 mono 各有一套同名的控件，由界面填入本类的字段。
    /// </summary>
    public class BarracksRecruitPanel
    {
        /// <summary>
        /// Decides which soldier docs are listed and which building is looked up: MagicBarracks
        /// maps to the magic barracks building, and every other value maps to the normal Barracks.
        /// </summary>
        public EnumBarracksType barracksType;
        public List<GuiMonoSoliderItem> barrackItemList;
        public Text soliderNameTxt_0;
        public Text soliderNameTxt_1;
        public Text num;
        public List<GUIMonoSoliderStarAttribute> starsList;
        public Text loadTxt;
        public Text capacityTxt;
        // 招募中
        public GameObject managingGo;
        public Text desTxt;
        public Text timeTxt;
        public Slider progressSilder;
        public GameObject cancelBtn;
        public GameObject speedBtn;
        // 准备招募
        public GameObject readyGo;
        public InputField inputField;
        public Text totalTxt;
        public GameObject timeGo;
        public List<GuiMonoSoliderResourceItem> resouceItemList;
        public Slider manageSilder;
        public GameObject completeImmediatelyBtn;
        public GameObject doneBtn;
        public Text immediatelyGold;
        // 没有这座兵营
        public GameObject nullGo;
        public GameObject goToBtn;

        /// <summary>
        /// Wrappers that match barrackItemList by index; entry i shows _m_lSoliderId[i], and
        /// entries past the soldier count are hidden.
        /// </summary>
        private List<GUIWndSoliderItem> _m_lItem = new List<GUIWndSoliderItem>();
        private List<GUIWndSoliderResourceItem> _m_lResItem = new List<GUIWndSoliderResourceItem>();
        /// <summary>这种兵营的士兵 id（表中的顺序）</summary>
        private List<int> _m_lSoliderId = new List<int>();
        /// <summary>
        /// Zero means nothing is selected, so _refreshSelect only switches pages and stops there.
        /// </summary>
        private int _m_selectId;
        /// <summary>
        /// -1 means no count has been chosen, so _refreshSelect puts in the default; otherwise it
        /// always lies between 0 and the current maximum.
        /// </summary>
        private int _m_recruitNum;
        /// <summary>
        /// Set while _setRecruitNum writes to the input and the slider, so their listeners skip
        /// these programmatic changes instead of feeding them back into _setRecruitNum.
        /// </summary>
        private bool _m_bSetting;

        public int SelectId { get { return _m_selectId; } }

        /// <summary>
        /// Expects the界面 to have filled the public fields first. A null list or control is skipped,
        /// so a mono that lacks some control still initializes.
        /// </summary>
        public void Init()
        {
            if (null != barrackItemList)
            {
                for (int i = 0; i < barrackItemList.Count; i++)
                    _m_lItem.Add(new GUIWndSoliderItem(barrackItemList[i]));
            }
            if (null != resouceItemList)
            {
                for (int i = 0; i < resouceItemList.Count; i++)
                    _m_lResItem.Add(new GUIWndSoliderResourceItem(resouceItemList[i]));
            }
            ALUGUICommon.combineBtnClick(cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(completeImmediatelyBtn, _onClickCompleteImmediatelyBtn);
            ALUGUICommon.combineBtnClick(doneBtn, _onClickDoneBtn);
            ALUGUICommon.combineBtnClick(goToBtn, _onClickGoToBtn);
            if (null != manageSilder)
                manageSilder.onValueChanged.AddListener(_onSliderChange);
            if (null != inputField)
                inputField.onEndEdit.AddListener(_onInputEnd);
        }

        /// <summary>
        /// Draws before subscribing so the page is correct at once. Each message registered here
        /// has a matching unregister in Hide.
        /// </summary>
        public void Show()
        {
            Refresh(null);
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
        }

        public void Reset()
        {
            for (int i = 0; i < _m_lItem.Count; i++)
                _m_lItem[i].resetWnd();
            for (int i = 0; i < _m_lResItem.Count; i++)
                _m_lResItem[i].resetWnd();
        }

        /// <summary>
        /// Calls Hide first so no message can reach wrappers that have already been discarded. The
        /// lists are emptied afterwards, so the panel needs Init again before it can be reused.
        /// </summary>
        public void Discard()
        {
            Hide();
            for (int i = 0; i < _m_lItem.Count; i++)
                _m_lItem[i].discard();
            _m_lItem.Clear();
            for (int i = 0; i < _m_lResItem.Count; i++)
                _m_lResItem[i].discard();
            _m_lResItem.Clear();
        }

        /// <summary>
        /// Returns null when the city has no building of this type, or when the building is not an
        /// ArmyBuildingModel; that null is what shows nullGo.
        /// </summary>
        private ArmyBuildingModel _getBarracks()
        {
            EnumBuildingType _t_type = barracksType == EnumBarracksType.MagicBarracks ? EnumBuildingType.MagicBarracks : EnumBuildingType.Barracks;
            return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_t_type) as ArmyBuildingModel;
        }

        /// <summary>
        /// 选中一种士兵（列表中的士兵）：刷新列表的选中与右边的页
        /// </summary>
        public void SelectSolider(int _id)
        {
            _m_selectId = _id;
            // Selecting a soldier always drops the previous count. Because Refresh calls this
            // every time, any server callback resets the count to the default.
            _m_recruitNum = -1;
            // Each item compares its own soldier id with _id to set its highlight; the loop is
            // bounded by both lists.
            for (int i = 0; i < _m_lSoliderId.Count && i < _m_lItem.Count; i++)
                _m_lItem[i].SetSelect(_id);
            _refreshSelect();
        }

        /// <summary>
        /// 重画士兵列表与右边的页。招募中时选中正在招募的士兵；否则保留选中的（不在列表中时选第一种已解锁的）
        /// </summary>
        public void Refresh(object _obj)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            // Rebuilt on every call in table order, so list positions follow SoliderDocTable.
            _m_lSoliderId.Clear();
            for (int i = 0; i < SoliderDocTable.Count; i++)
            {
                SoliderDoc _t_doc = SoliderDocTable.SoliderDocs(i);
                if (_t_doc.BarracksType == barracksType)
                    _m_lSoliderId.Add(_t_doc.Id);
            }
            for (int i = 0; i < _m_lItem.Count; i++)
            {
                if (i < _m_lSoliderId.Count)
                {
                    _m_lItem[i].showWnd();
                    // When there is no barracks, a placeholder model with count 0 still lets the
                    // item show the soldier.
                    _m_lItem[i].InitWnd(null != _t_barracks ? _t_barracks.GetCanUseArmyModel(_m_lSoliderId[i]) : new ArmyBuildingModel.RecruitOrCureModel(_m_lSoliderId[i], 0));
                }
                else
                {
                    _m_lItem[i].hideWnd();
                }
            }

            int _t_select = _m_selectId;
            // A recruitment in progress overrides the player's choice, so the right side always
            // describes the job that is running.
            if (null != _t_barracks && null != _t_barracks.recruiting)
                _t_select = _t_barracks.recruiting.refData.Id;
            // Fallback order is the first unlocked soldier, else the first soldier. Example: ids
            // [101, 102, 103] with only 102 unlocked and a stale selection of 7 give 102; with
            // none unlocked they give 101.
            if (!_m_lSoliderId.Contains(_t_select))
            {
                _t_select = _m_lSoliderId.Count > 0 ? _m_lSoliderId[0] : 0;
                for (int i = 0; i < _m_lSoliderId.Count && i < _m_lItem.Count; i++)
                {
                    if (_m_lItem[i].IsUnLock())
                    {
                        _t_select = _m_lSoliderId[i];
                        break;
                    }
                }
            }
            // With no soldiers of this type the selection stays 0 and SelectSolider is not called,
            // so the pages are not switched.
            if (_t_select != 0)
                SelectSolider(_t_select);
        }

        private void _refreshSelect()
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            bool _t_has = null != _t_barracks;
            bool _t_recruit = _t_has && null != _t_barracks.recruiting;
            // The three pages are exclusive: no building shows nullGo, a running recruitment shows
            // managingGo, and otherwise readyGo is shown.
            ALUGUICommon.setGameObjEnable(nullGo, !_t_has);
            ALUGUICommon.setGameObjEnable(managingGo, _t_recruit);
            ALUGUICommon.setGameObjEnable(readyGo, _t_has && !_t_recruit);
            if (_m_selectId == 0)
                return;

            SoliderDoc _t_doc = SoliderDocTable.SoliderDocsByKey(_m_selectId);
            Actor _t_actor = ActorTable.ActorsByKey(_m_selectId);
            string _t_name = SLGLanguageSqlite.instance.GetLanguage(_t_actor.Name);
            ALUGUICommon.setLabelTxt(soliderNameTxt_0, _t_name);
            ALUGUICommon.setLabelTxt(soliderNameTxt_1, _t_name);
            // The count shows how many of this soldier are owned, or 0 when there is no barracks.
            ALUGUICommon.setLabelTxt(num, _t_has ? _t_barracks.GetCanUseArmyModel(_m_selectId).soliderNum : 0);
            // Rows 0 to 3 take the attack, HP, physical defence and magic defence stars from the
            // soldier doc.
            _setStars(0, _t_doc.AtkStar);
            _setStars(1, _t_doc.HpStar);
            _setStars(2, _t_doc.PhyDefStar);
            _setStars(3, _t_doc.MagDefStar);
            ALUGUICommon.setLabelTxt(loadTxt, _t_doc.Weight);
            ALUGUICommon.setLabelTxt(capacityTxt, _getMaxNum(_t_barracks, _t_doc));

            if (_t_recruit)
            {
                ALUGUICommon.setLabelTxt(desTxt, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_barracks.recruiting.actorRefData.Name), " ", _t_barracks.recruiting.soliderNum));
                // Fills the timer and the progress bar right away instead of waiting for the next
                // second tick.
                _update(null);
            }
            else if (_t_has)
            {
                int _t_max = _getMaxNum(_t_barracks, _t_doc);
                // The default is the smaller of the capacity and what the resources allow.
                // Example: a maximum of 50 and an affordable count of 32 give 32.
                if (_m_recruitNum < 0)
                    _m_recruitNum = Mathf.Min(_t_max, _getAffordableNum(_t_doc));
                _setRecruitNum(_m_recruitNum);
            }
        }

        /// <summary>
        /// A missing star row or image list is skipped without error. Otherwise the first _star
        /// images are shown: with 5 images and _star 3, images 0 to 2 are on and 3 to 4 are off.
        /// </summary>
        private void _setStars(int _index, int _star)
        {
            if (null == starsList || _index >= starsList.Count || null == starsList[_index] || null == starsList[_index].stars)
                return;
            List<Image> _t_stars = starsList[_index].stars;
            for (int i = 0; i < _t_stars.Count; i++)
                ALUGUICommon.setGameObjEnable(_t_stars[i].gameObject, i < _star);
        }

        /// <summary>
        /// 一次最多招募的数量：兵营这一级的产量上限除以这种士兵占的份额（ProductPram）
        /// </summary>
        private static int _getMaxNum(ArmyBuildingModel _barracks, SoliderDoc _doc)
        {
            // With no barracks the result is 0, which later clamps the count to 0 and sets the
            // slider to 0.
            if (null == _barracks)
                return 0;
            BuildingSoldiers _t_level = BuildingSoldiersTable.BuildingSoldierssByKey(
                Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(_barracks.RefData.Id, _barracks.Level));
            // Uses integer division. Example: a limit of 1000 with ProductPram 3 gives 333. A
            // ProductPram of 0 or less gives the full limit.
            return _doc.ProductPram > 0 ? _t_level.ProductionMaxLimit / _doc.ProductPram : _t_level.ProductionMaxLimit;
        }

        /// <summary>
        /// 拥有的资源够招募的数量（每种消耗取最少的）
        /// </summary>
        private static int _getAffordableNum(SoliderDoc _doc)
        {
            // Starts at int.MaxValue and keeps the smallest count over all costs. If no cost is
            // counted, the result is 0, not unlimited.
            int _t_num = int.MaxValue;
            for (int i = 0; i < _doc.CruitCostLength; i++)
            {
                StructCostMaterialList _t_cost = _doc.CruitCost(i).Value;
                // Costs of 0 or less are skipped, which avoids dividing by them.
                if (_t_cost.ItemNum <= 0)
                    continue;
                // The cost names an item key; the item's own ItemType is what CurrencyMgr totals.
                Item _t_item = ItemTable.ItemsByKey(_t_cost.ItemType);
                int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
                // The fraction is cut off. Example: 1000 held at a cost of 30 gives 33, 500 held
                // at a cost of 10 gives 50, and the minimum is 33.
                _t_num = Mathf.Min(_t_num, (int)(_t_have / _t_cost.ItemNum));
            }
            return _t_num == int.MaxValue ? 0 : _t_num;
        }

        /// <summary>
        /// 招募数量改变：输入框、滑条、消耗的资源与立即完成要花的水晶。招募时长由服务器的计时给出，不显示。
        /// </summary>
        private void _setRecruitNum(int _num)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks || _m_selectId == 0)
                return;
            SoliderDoc _t_doc = SoliderDocTable.SoliderDocsByKey(_m_selectId);
            int _t_max = _getMaxNum(_t_barracks, _t_doc);
            // Any input is forced into range: 70 with a maximum of 50 becomes 50, and a negative
            // number becomes 0.
            _m_recruitNum = Mathf.Clamp(_num, 0, _t_max);

            _m_bSetting = true;
            if (null != inputField)
                inputField.text = _m_recruitNum.ToString();
            if (null != manageSilder)
                manageSilder.value = _t_max > 0 ? (float)_m_recruitNum / _t_max : 0f;
            _m_bSetting = false;
            ALUGUICommon.setLabelTxt(totalTxt, _t_max);
            // The time row is always hidden here.
            ALUGUICommon.setGameObjEnable(timeGo, false);

            int _t_index = 0;
            // Rows follow the cost order, and each shows the unit cost times the count. Unlike
            // _getAffordableNum, zero costs still get a row. Rows beyond the costs are hidden
            // below.
            for (int i = 0; i < _t_doc.CruitCostLength && _t_index < _m_lResItem.Count; i++)
            {
                StructCostMaterialList _t_cost = _t_doc.CruitCost(i).Value;
                _m_lResItem[_t_index].SetVisible(true);
                _m_lResItem[_t_index].SetInfo(_t_cost.ItemType, (int)(_t_cost.ItemNum * _m_recruitNum));
                _t_index++;
            }
            for (; _t_index < _m_lResItem.Count; _t_index++)
                _m_lResItem[_t_index].SetVisible(false);

            // The crystal price to complete at once comes from the army recruit price exchange for
            // this soldier and count.
            ALUGUICommon.setLabelTxt(immediatelyGold, PriceExchangeMgr.instance.getImmediatelyCostDiamond(
                PriceExchangeType.ArmyCruitPriceExchange, _t_doc, 0f, true, _m_recruitNum));
        }

        private void _onSliderChange(float _rate)
        {
            if (_m_bSetting)
                return;
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks || _m_selectId == 0)
                return;
            int _t_max = _getMaxNum(_t_barracks, SoliderDocTable.SoliderDocsByKey(_m_selectId));
            // The ratio is turned back into a count and rounded up. Example: a rate of 0.5 with a
            // maximum of 33 gives 17. _setRecruitNum then writes 17/33 back, and _m_bSetting stops
            // that from looping.
            _setRecruitNum(Mathf.CeilToInt(_rate * _t_max));
        }

        private void _onInputEnd(string _text)
        {
            if (_m_bSetting)
                return;
            int _t_num;
            // Empty, non-numeric or out-of-int-range text becomes 0.
            if (!int.TryParse(_text, out _t_num))
                _t_num = 0;
            _setRecruitNum(_t_num);
        }

        /// <summary>
        /// Runs every second while shown but does nothing unless this barracks is recruiting.
        /// </summary>
        private void _update(object _obj)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks || null == _t_barracks.recruiting)
                return;
            ALUGUICommon.setLabelTxt(timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_barracks.ManageTime, false));
            if (null != progressSilder)
                progressSilder.value = _t_barracks.GetManageProgress();
        }

        private bool _canRecruit()
        {
            // A count of 0 blocks both confirm buttons without any message.
            if (_m_selectId == 0 || _m_recruitNum <= 0)
                return false;
            int _t_index = _m_lSoliderId.IndexOf(_m_selectId);
            // A locked soldier shows a tip and blocks the request. An id that is not in the list
            // (index -1) passes this check.
            if (_t_index >= 0 && _t_index < _m_lItem.Count && !_m_lItem[_t_index].IsUnLock())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SoldierLocked"));
                return false;
            }
            return true;
        }

        private void _onClickDoneBtn(GameObject _go)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks || !_canRecruit())
                return;
            // Sends the normal recruit; the complete-immediately handler differs only in passing 1
            // instead of 0.
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_006_Recruit(_m_selectId, _m_recruitNum, 0, _t_barracks.BuildingUid));
        }

        private void _onClickCompleteImmediatelyBtn(GameObject _go)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks || !_canRecruit())
                return;
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_006_Recruit(_m_selectId, _m_recruitNum, 1, _t_barracks.BuildingUid));
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            ArmyBuildingModel _t_barracks = _getBarracks();
            if (null == _t_barracks)
                return;
            // The building uid is captured before the confirm dialog opens, so confirming cancels
            // the recruitment of this building.
            long _t_uid = _t_barracks.BuildingUid;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () => WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_007_CancelRecruit(_t_uid)));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            QuickSkipUi.OpenSoliderSpeedUpWin(_getBarracks(), SpeedWinType.RecruitOrCureSpeed, null);
        }

        /// <summary>
        /// 还没有这座兵营：打开建筑列表
        /// </summary>
        private void _onClickGoToBtn(GameObject _go)
        {
            QuickSkipUi.OpenBulidingList(0);
        }
    }
}

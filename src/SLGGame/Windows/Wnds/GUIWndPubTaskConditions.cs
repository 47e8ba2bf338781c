/*
 * Shows a pub task's star, army-kind and camp requirements, power requirement, time and rewards,
 * and tracks which heroes the player has picked to send on it. OpenWnd stores the task, fills the
 * static parts and passes the required hero count to the hero picker below. Picks and un-picks
 * from that picker arrive as UPDATE_HERO_SELECTED_ADD/DEL messages while the window is shown.
 * Removals made through a slot's cancel mark are pushed back to the picker. Every change to
 * selectHeroList goes through SetSelectedHeroInfo, which redraws the slots and power and enables
 * Start only when every check passes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 酒馆任务条件：任务要求（星级、兵种、阵营）、战力要求、派遣的英雄与奖励；选够英雄、满足要求后开始任务
    /// 英雄在下方的英雄选择里选（PubHeroSelect），选中/取消经 UPDATE_HERO_SELECTED_ADD/DEL 传来
    /// </summary>
    public class GUIWndPubTaskConditions : SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>
    {
        /// <summary>已选派遣的英雄 id</summary>
        public List<int> selectHeroList = new List<int>();

        /// <summary>
        /// Task being shown; null before OpenWnd and after reset, and IsCanSelect and
        /// SetSelectedHeroInfo do nothing useful while it is null.
        /// </summary>
        private PubTask _m_task;
        /// <summary>
        /// One widget per dispatch slot from the prefab, in slot order; slot i always shows
        /// selectHeroList[i].
        /// </summary>
        private List<GUIWndSubHeroItemSlot> _m_lSlotList;
        private List<GUIWndBackpackItem> _m_lRewardList;
        /// <summary>
        /// Starts with the prefab's template widget as entry 0, and _refreshTask appends clones
        /// when a task has more requirements than widgets.
        /// </summary>
        private List<GUIWndImgText> _m_lConditionList;
        private GUIWndSubHeroSelect _m_wHeroSelect;
        /// <summary>
        /// Selection settings handed to the hero picker; only the required count is set here.
        /// </summary>
        private PubHeroSelect _m_heroSelect;

        public GUIWndPubTaskConditions()
            : base(EALUIWndLayer.NORMAL)
        {
            _m_lSlotList = new List<GUIWndSubHeroItemSlot>();
            _m_lRewardList = new List<GUIWndBackpackItem>();
            _m_lConditionList = new List<GUIWndImgText>();
            _m_heroSelect = new PubHeroSelect();
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPubTaskConditions.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPubTaskConditions.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItemList)
            {
                for (int i = 0; i < wnd.monoItemList.Count; i++)
                {
                    // The slot keeps its index i so its cancel-mark click can tell
                    // _onClickSlotSign which list entry to remove.
                    GUIWndSubHeroItemSlot _t_slot = new GUIWndSubHeroItemSlot(wnd.monoItemList[i], i);
                    _t_slot._m_dClickItemSignDelegate = _onClickSlotSign;
                    _m_lSlotList.Add(_t_slot);
                }
            }
            if (null != wnd.monoRewardList)
            {
                for (int i = 0; i < wnd.monoRewardList.Count; i++)
                    _m_lRewardList.Add(new GUIWndBackpackItem(wnd.monoRewardList[i]));
            }
            if (null != wnd.monoTaskCondition)
            {
                // The template itself serves as the first requirement widget, so a task with one
                // requirement needs no clone.
                _m_lConditionList.Add(new GUIWndImgText(wnd.monoTaskCondition));
            }
            if (null != wnd.monoSubHeroSelect)
            {
                _m_wHeroSelect = new GUIWndSubHeroSelect(wnd.monoSubHeroSelect);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnStart, _onClickStart);
        }

        protected override void _onShowWnd()
        {
            // Selection messages are handled only while the window is shown, and _onHideWnd
            // removes both handlers again.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, _onHeroSelectedAdd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_DEL, _onHeroSelectedDel);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, _onHeroSelectedAdd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_DEL, _onHeroSelectedDel);
            // The picker is hidden together with this window so it does not stay on screen after
            // the window closes.
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.hideWnd();
        }

        protected override void _onReset()
        {
            // Reset clears selection and task together so a later refresh cannot show heroes
            // chosen for an older task.
            selectHeroList.Clear();
            _m_task = null;
        }

        protected override void _onDiscard()
        {
            // Cloned requirement widgets are in _m_lConditionList too, so they are discarded here
            // along with the template's widget.
            for (int i = 0; i < _m_lSlotList.Count; i++)
                _m_lSlotList[i].discard();
            _m_lSlotList.Clear();
            for (int i = 0; i < _m_lRewardList.Count; i++)
                _m_lRewardList[i].discard();
            _m_lRewardList.Clear();
            for (int i = 0; i < _m_lConditionList.Count; i++)
                _m_lConditionList[i].discard();
            _m_lConditionList.Clear();
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.discard();
            _m_wHeroSelect = null;
        }

        /// <summary>
        /// 打开任务 _task 的派遣界面，已选英雄清空
        /// </summary>
        public void OpenWnd(PubTask _task)
        {
            // A null task leaves the window closed and its state unchanged.
            if (null == _task)
                return;
            // The task is stored first because IsCanSelect, SetSelectedHeroInfo and the message
            // handlers all read _m_task.
            _m_task = _task;
            selectHeroList.Clear();
            showWnd();
            _refreshTask();
            // The picker learns how many heroes the task takes before it receives its data.
            _m_heroSelect.SetSelectNum(_task.taskRef.PubTaskNeedHeros);
            if (null != _m_wHeroSelect)
            {
                _m_wHeroSelect.showWnd();
                _m_wHeroSelect.SetData(_m_heroSelect);
            }
            // Runs last so the slots, power and Start button reflect the just-cleared selection.
            SetSelectedHeroInfo();
        }

        /// <summary>
        /// 英雄 _heroId 能否被选（或取消）：已选的可以取消，没选的要还有空位
        /// </summary>
        public bool IsCanSelect(int _heroId)
        {
            if (null == _m_task)
                return false;
            // A hero already in the list can always be toggled off, and a new one only while the
            // list is below the task's hero count. For example, with 2 needed and [5, 7] picked,
            // hero 5 gives true and hero 9 gives false.
            return selectHeroList.Contains(_heroId) || selectHeroList.Count < _m_task.taskRef.PubTaskNeedHeros;
        }

        /// <summary>
        /// 按已选的英雄刷新派遣位、战力与要求是否满足
        /// </summary>
        public void SetSelectedHeroInfo()
        {
            if (null == wnd || null == _m_task)
                return;

            PubTaskDoc _t_ref = _m_task.taskRef;
            // Shows as many slots as the task needs and hides the rest. For example, with 5 slots,
            // 3 needed and 2 picked, slots 0 and 1 show heroes, slot 2 shows id 0 (empty), and
            // slots 3 and 4 are hidden.
            for (int i = 0; i < _m_lSlotList.Count; i++)
            {
                if (i < _t_ref.PubTaskNeedHeros)
                {
                    _m_lSlotList[i].showWnd();
                    _m_lSlotList[i].SetItem(i < selectHeroList.Count ? selectHeroList[i] : 0);
                }
                else
                {
                    _m_lSlotList[i].hideWnd();
                }
            }

            int _t_power = _getSelectPower();
            ALUGUICommon.setLabelTxt(wnd.txtPower, _t_power);

            // Start needs at least the required hero count and at least the required summed power
            // before any requirement is checked.
            bool _t_allMet = selectHeroList.Count >= _t_ref.PubTaskNeedHeros && _t_power >= _t_ref.PubTaskNeedPowers;
            // Only requirements that have a widget are checked, so the loop is bounded by
            // whichever is smaller, the widget count or the requirement count.
            for (int i = 0; i < _m_lConditionList.Count && i < _t_ref.PubTaskRequireLength; i++)
            {
                bool _t_met = _isRequireMet(_t_ref.PubTaskRequire(i));
                _m_lConditionList[i].SetSign(_t_met);
                // Each requirement's tick is updated even after an earlier one has failed, so
                // every mark stays current.
                _t_allMet = _t_allMet && _t_met;
            }
            ALUGUICommon.setButtonEnable(wnd.btnStart, _t_allMet);

            if (null != _m_wHeroSelect)
                _m_wHeroSelect.RefreshGrid();
        }

        private void _refreshTask()
        {
            PubTaskDoc _t_ref = _m_task.taskRef;
            ALUGUICommon.setLabelTxt(wnd.txtConditionPower, _t_ref.PubTaskNeedPowers);
            ALUGUICommon.setLabelTxt(wnd.txtConditionTime, TimeUtil.ConvertSecondsToFormatStringHMS(_t_ref.PubTaskTime));
            // Counts down to the next daily reset, not to the end of this task.
            ALUGUICommon.setLabelTxt(wnd.txtRefreshTime, TimeUtil.ConvertSecondsToFormatStringHMS(_getSecondsToReset()));

            //要求：模板之外的按需复制到 goParent 下
            for (int i = 0; i < _t_ref.PubTaskRequireLength; i++)
            {
                if (i >= _m_lConditionList.Count)
                {
                    GUIWndImgText _t_new = _addConditionWnd();
                    // With no template or parent to clone under, the remaining requirements get no
                    // widget and are left out.
                    if (null == _t_new)
                        break;
                    _m_lConditionList.Add(_t_new);
                }
                _m_lConditionList[i].showWnd();
                _m_lConditionList[i].SetData(_t_ref.PubTaskRequire(i));
            }
            // Hides widgets left over from a previous task that had more requirements.
            for (int i = _t_ref.PubTaskRequireLength; i < _m_lConditionList.Count; i++)
                _m_lConditionList[i].hideWnd();

            //奖励：任务奖励在前，公会奖励在后，多余的格子隐藏
            int _t_slot = 0;
            // Task rewards take the first slots and guild rewards follow. For example, with 4
            // slots, 2 task rewards and 3 guild rewards, the third guild reward gets no slot.
            for (int i = 0; i < _t_ref.PubTaskRewardLength && _t_slot < _m_lRewardList.Count; i++, _t_slot++)
            {
                StructRewardItemlList _t_reward = _t_ref.PubTaskReward(i).Value;
                _m_lRewardList[_t_slot].SetItemData(new ItemInfo(_t_reward.ItemId, _t_reward.ItemNum), false, true);
                _m_lRewardList[_t_slot].showWnd();
            }
            for (int i = 0; i < _t_ref.PubTaskGuildRewardLength && _t_slot < _m_lRewardList.Count; i++, _t_slot++)
            {
                StructRewardItemlList _t_reward = _t_ref.PubTaskGuildReward(i).Value;
                _m_lRewardList[_t_slot].SetItemData(new ItemInfo(_t_reward.ItemId, _t_reward.ItemNum), false, true);
                _m_lRewardList[_t_slot].showWnd();
            }
            // Continues from where the guild loop stopped and hides every unused slot.
            for (; _t_slot < _m_lRewardList.Count; _t_slot++)
                _m_lRewardList[_t_slot].hideWnd();
        }

        private GUIWndImgText _addConditionWnd()
        {
            if (null == wnd.monoTaskCondition || null == wnd.goParent)
                return null;
            GUIMonoImgText _t_mono = UnityEngine.Object.Instantiate<GUIMonoImgText>(wnd.monoTaskCondition);
            // The clone is placed under goParent with zero local position and unit scale.
            _t_mono.transform.SetParent(wnd.goParent.transform);
            _t_mono.transform.localPosition = Vector3.zero;
            _t_mono.transform.localScale = Vector3.one;
            return new GUIWndImgText(_t_mono);
        }

        /// <summary>
        /// 要求是否满足：星级要求为有一名已选英雄达到该星级，兵种、阵营要求为有一名已选英雄是该兵种、阵营
        /// </summary>
        private bool _isRequireMet(EnumPubTaskRequire _require)
        {
            // A requirement is met as soon as any one picked hero satisfies it. With no heroes
            // picked the loop never runs and the result is false.
            for (int i = 0; i < selectHeroList.Count; i++)
            {
                DataHero _t_hero = BizHero.GetDataHero(selectHeroList[i]);
                // Heroes whose data cannot be found are skipped, so they can never satisfy a
                // requirement.
                if (null == _t_hero)
                    continue;
                switch (_require)
                {
                    case EnumPubTaskRequire.OneStar:
                    case EnumPubTaskRequire.TwoStars:
                    case EnumPubTaskRequire.ThreeStars:
                    case EnumPubTaskRequire.FourStars:
                    case EnumPubTaskRequire.FiveStars:
                    case EnumPubTaskRequire.SixStars:
                    case EnumPubTaskRequire.SevenStars:
                        // The requirement's numeric value is used as the minimum star level.
                        if (_t_hero.StarLevel >= (sbyte)_require)
                            return true;
                        break;
                    case EnumPubTaskRequire.Dwarf:
                        if (_t_hero.ActorRefdata.ArmyKindtype == EnumArmyKindType.Dwarf) return true;
                        break;
                    case EnumPubTaskRequire.Raider:
                        if (_t_hero.ActorRefdata.ArmyKindtype == EnumArmyKindType.Raider) return true;
                        break;
                    case EnumPubTaskRequire.Wing:
                        if (_t_hero.ActorRefdata.ArmyKindtype == EnumArmyKindType.Wing) return true;
                        break;
                    case EnumPubTaskRequire.Archer:
                        if (_t_hero.ActorRefdata.ArmyKindtype == EnumArmyKindType.Archer) return true;
                        break;
                    case EnumPubTaskRequire.Witch:
                        if (_t_hero.ActorRefdata.ArmyKindtype == EnumArmyKindType.Witch) return true;
                        break;
                    case EnumPubTaskRequire.Myth:
                        if (_t_hero.ActorRefdata.ActorCampType == EnumActorCampType.Myth) return true;
                        break;
                    case EnumPubTaskRequire.Fantasy:
                        if (_t_hero.ActorRefdata.ActorCampType == EnumActorCampType.Fantasy) return true;
                        break;
                    case EnumPubTaskRequire.History:
                        if (_t_hero.ActorRefdata.ActorCampType == EnumActorCampType.History) return true;
                        break;
                    default:
                        // A requirement kind not listed here counts as met by the first hero
                        // found.
                        return true;
                }
            }
            return false;
        }

        private int _getSelectPower()
        {
            // Sums FightPower over the picked heroes and skips any whose data is missing; this
            // total is both shown and compared with PubTaskNeedPowers.
            int _t_power = 0;
            for (int i = 0; i < selectHeroList.Count; i++)
            {
                DataHero _t_hero = BizHero.GetDataHero(selectHeroList[i]);
                if (null != _t_hero)
                    _t_power += _t_hero.FightPower;
            }
            return _t_power;
        }

        /// <summary>
        /// 距下次每日刷新（PublicResetTime，当天零点起的秒数）的秒数
        /// </summary>
        private int _getSecondsToReset()
        {
            DateTime _t_now = TimeUtil.GetCurrentTimeByClient();
            int _t_reset = GeneralTable.Instance.PublicResetTime;
            // PublicResetTime is seconds after the local midnight of the client clock. For
            // example, with a value of 18000 (05:00) at 06:30, today's 05:00 has passed, so the
            // target becomes tomorrow's 05:00 and the result is 81000.
            DateTime _t_resetTime = _t_now.Date.AddSeconds(_t_reset);
            // Uses a strict comparison, so exactly at reset time the result is 0 rather than a
            // full day.
            if (_t_now > _t_resetTime)
                _t_resetTime = _t_resetTime.AddDays(1);
            return (int)TimeUtil.GetDeltaTimeInSeconds(_t_resetTime, _t_now);
        }

        private void _onHeroSelectedAdd(object _obj)
        {
            SlgMsgInt _t_msg = _obj as SlgMsgInt;
            // The message is dropped when the list is full or no task is open.
            if (null == _t_msg || !IsCanSelect(_t_msg.value))
                return;
            // IsCanSelect also returns true for heroes already picked, so this check keeps an id
            // from being added twice.
            if (!selectHeroList.Contains(_t_msg.value))
                selectHeroList.Add(_t_msg.value);
            SetSelectedHeroInfo();
        }

        private void _onHeroSelectedDel(object _obj)
        {
            SlgMsgInt _t_msg = _obj as SlgMsgInt;
            if (null == _t_msg)
                return;
            // Removing an id that is not in the list changes nothing, but the view is still
            // refreshed.
            selectHeroList.Remove(_t_msg.value);
            SetSelectedHeroInfo();
        }

        /// <summary>
        /// 派遣位上的取消标记：把该位的英雄移出
        /// </summary>
        private void _onClickSlotSign(int _slotIndex)
        {
            // Clicks on empty slots, whose index is past the end of the list, are ignored.
            if (_slotIndex < 0 || _slotIndex >= selectHeroList.Count)
                return;
            int _t_heroId = selectHeroList[_slotIndex];
            // Later heroes shift left by one slot. For example, [4, 8, 6] with slot 0 cleared
            // becomes [8, 6], and slot 2 shows empty.
            selectHeroList.RemoveAt(_slotIndex);
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.CancelSelectItemById(_t_heroId);
            SetSelectedHeroInfo();
        }

        private void _onClickStart(GameObject _go)
        {
            if (null == _m_task || selectHeroList.Count == 0)
                return;
            // Sends the task's sid with the picked hero ids, then closes without waiting for a
            // reply.
            WCGGSClientListener.instance.sendMesByLog(Writer_022_Pub.make_022_002_PubTaskProcessing(_m_task.taskSid, selectHeroList));
            hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}

/*
 * One reusable row of an upgrade or research condition list. Each _show* method first calls
 * _clear, which hides every button and forgets the queue item, jump target and buy amount. It then
 * fills the row as a queue title, a queued item, a required building or a resource cost, and sets
 * only the state that kind of row needs. The four button handlers read that state and hand it to
 * the matching public action, so a button left over from an earlier use of the row does nothing.
 * update refreshes a queued item's remaining time and is called once here; the time changes only
 * when the owner calls it again.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 研究、升级条件的一行（科技、占星术、机关武备共用 GuiMonoBuildingUpgradeItem）：队列标题、队列中的条目
    /// （剩余时间，加速或免费按钮）、需要的建筑等级（不够时前往）、一项资源消耗（不够时购买）。
    /// TQueue 为队列中条目的类型，TInfo 为加速、免费回调里随条目一起交回的界面对象。
    /// </summary>
    public abstract class _ATWCGUpgradeConditionItem<TQueue, TInfo> : _ATALBasicUISubWnd<GuiMonoBuildingUpgradeItem>
        where TQueue : UpgradeItemModel
        where TInfo : class
    {
        /// <summary>(队列中的条目, 界面对象)</summary>
        public Action<TQueue, TInfo> speedClickAction;
        /// <summary>
        /// Set by the owner; like the other actions, it is cleared in _onDiscard.
        /// </summary>
        public Action<TQueue, TInfo> freeClickAction;
        /// <summary>(QuickState, 建筑 uid 或条目 id)</summary>
        public Action<int, long> jumpClickAction;
        /// <summary>
        /// Receives the item type and the missing amount worked out by _showResource.
        /// </summary>
        public Action<EnumItemType, int> buyClickAction;

        protected WCGGuiWndSprite _m_wIcon;
        protected TQueue _m_queueModel;
        protected TInfo _m_info;
        /// <summary>
        /// Jump and buy state mean something only until the next _clear; QuickState.NONE and a buy
        /// count of 0 mark them as unset.
        /// </summary>
        private QuickState _m_jumpState;
        private long _m_jumpUid;
        private EnumItemType _m_buyType;
        private int _m_buyNum;

        protected _ATWCGUpgradeConditionItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_wIcon = new WCGGuiWndSprite(wnd.conditionItem.icon);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.JumpBtn, _onClickJumpBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.buyBtn, _onClickBuyBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset keeps the icon wrapper and releases only its texture, so the row can be shown
            // again; _onDiscard drops the wrapper and the actions too.
            _m_queueModel = null;
            _m_info = null;
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_queueModel = null;
            _m_info = null;
            speedClickAction = null;
            freeClickAction = null;
            jumpClickAction = null;
            buyClickAction = null;
        }

        /// <summary>
        /// 队列标题：队列使用数/队列数
        /// </summary>
        protected void _showQueueTitle(int _count, int _hold)
        {
            _clear();
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, SLGLanguageSqlite.instance.getLanguage("UpgradeQueueNum",
                new object[] { _count, _hold }));
            // E.g. 2 of 3 queues used shows the enough mark; 3 of 3 shows not enough.
            _setEnough(_count < _hold);
        }

        /// <summary>
        /// 队列中的条目：说明（名称与目标等级）与剩余时间；图标由子类设置
        /// </summary>
        protected void _showQueueItem(TQueue _queueModel, TInfo _info, string _des)
        {
            _clear();
            _m_queueModel = _queueModel;
            _m_info = _info;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, _des);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, true);
            // A queued item is always marked not done; the time label is switched on above because
            // _clear hid it.
            _setEnough(false);
            update();
        }

        /// <summary>
        /// 需要的建筑等级（建筑升级 id：百位起为建筑 id，个位十位为等级）；不够时前往 _jumpBuilding 给出的那座建筑
        /// </summary>
        protected void _showRequireBuilding(int _requireId)
        {
            _clear();
            int _t_buildingId = Singleton<CityBuildModel>.instance.GetBuildingId(_requireId);
            int _t_level = Singleton<CityBuildModel>.instance.GetBuildingLevel(_requireId);
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_buildingId);
            if (_t_ref.IconLength > 0)
                RefIcon.SetIcon(_m_wIcon, _t_ref.Icon(0).Value.MainId, _t_ref.Icon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_t_ref.BuildingName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _t_level)));
            // The condition is met when the highest level reached by any building of this type is
            // at least the required level.
            bool _t_enough = Singleton<CityBuildModel>.instance.GetMaxLevel(_t_buildingId) >= _t_level;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                BaseBuildingModel _t_building = _jumpBuilding(_t_buildingId);
                // If no such building exists, the jump button still shows but carries uid 0.
                _setJump(QuickState.BULIDING, null == _t_building ? 0L : _t_building.BuildingUid);
            }
        }

        /// <summary>建筑等级不够时前往的建筑：这种建筑里等级最高的一座</summary>
        protected virtual BaseBuildingModel _jumpBuilding(int _buildingId)
        {
            return Singleton<CityBuildModel>.instance.GetMaxLevelBuildingModel(_buildingId);
        }

        /// <summary>
        /// 一项资源消耗："拥有/需要"（不够时红色），不够时购买按钮补足差额
        /// </summary>
        protected void _showResource(StructBuildingUpgradeCost _cost)
        {
            _clear();
            Item _t_item = ItemTable.ItemsByKey(_cost.CostType);
            if (_t_item.IconLength > 0)
                RefIcon.SetIcon(_m_wIcon, _t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, ItemMgr.instance.GetBasicNeedCount(_t_have, _cost.CostNum));
            // E.g. a cost of 500 with 320 owned marks the row not enough and sets _m_buyNum to
            // 180, the exact shortfall the buy button passes on.
            bool _t_enough = _t_have >= _cost.CostNum;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                _m_buyType = _t_item.ItemType;
                _m_buyNum = _cost.CostNum - _t_have;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, true);
            }
        }

        /// <summary>
        /// 刷新队列中一行的剩余时间与按钮：剩余不超过免费时间时免费，否则加速
        /// </summary>
        public void update()
        {
            if (null == wnd || null == _m_queueModel)
                return;
            // Seconds left; truncated to int for the label.
            float _t_time = _m_queueModel.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.updgrageTime, TimeUtil.ConvertSecondsToStringByActivity((int)_t_time, false));
            // E.g. with FreeTime 300, 200 seconds left shows the free button and 400 shows the
            // speed-up button; at 0 or below both stay hidden.
            bool _t_free = _t_time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, _t_time > 0 && _t_free);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, _t_time > 0 && !_t_free);
        }

        protected void _clear()
        {
            // Every show method starts here, so state from a previous kind of row never leaks into
            // the next. _m_info and _m_buyType are kept, but they are only used together with a
            // non-null queue item or a positive buy count.
            _m_queueModel = null;
            _m_jumpState = QuickState.NONE;
            _m_jumpUid = 0;
            _m_buyNum = 0;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, false);
        }

        protected void _setEnough(bool _enough)
        {
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.enoughIcon, _enough);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.notEnoughIcon, !_enough);
        }

        protected void _setJump(QuickState _state, long _uid)
        {
            _m_jumpState = _state;
            _m_jumpUid = _uid;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, true);
        }

        /// <summary>
        /// 图标表里的图标（主、子 id 都为 0 时不换）
        /// </summary>
        protected void _setIcon(ScienceIconModel _icon)
        {
            // When both ids are 0 the current texture, such as one set through RefIcon, stays in
            // place.
            if (null != _m_wIcon && (_icon.IconMainId != 0 || _icon.IconSubId != 0))
                _m_wIcon.setTexture(_icon.IconMainId, _icon.IconSubId);
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            // A null queue item means the row is not showing a queued entry, so the click is
            // ignored.
            if (null != _m_queueModel && null != speedClickAction)
                speedClickAction(_m_queueModel, _m_info);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != freeClickAction)
                freeClickAction(_m_queueModel, _m_info);
        }

        private void _onClickJumpBtn(GameObject _go)
        {
            if (_m_jumpState != QuickState.NONE && null != jumpClickAction)
                jumpClickAction((int)_m_jumpState, _m_jumpUid);
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            // The buy count is above zero only after _showResource has found a shortfall.
            if (_m_buyNum > 0 && null != buyClickAction)
                buyClickAction(_m_buyType, _m_buyNum);
        }
    }
}

using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 占星术研究条件的一行：队列标题（研究队列的使用数）、研究中的占星术（剩余时间，加速或免费按钮）、
    /// 资源消耗（不够时购买）。
    /// </summary>
    public class GuiWndAstrologResearchUpgradeItem : _ATALBasicUISubWnd<GuiMonoBuildingUpgradeItem>
    {
        /// <summary>(研究中的占星术, 界面显示的占星术)</summary>
        public Action<AstrologyItemModel, AstrologyItemModel> speedClickAction;
        public Action<AstrologyItemModel, AstrologyItemModel> freeClickAction;
        public Action<EnumItemType, int> buyClickAction;

        private WCGGuiWndSprite _m_wIcon;
        private AstrologyItemModel _m_queueModel;
        private AstrologyItemModel _m_astrologyInfo;
        private EnumItemType _m_buyType;
        private int _m_buyNum;

        public GuiWndAstrologResearchUpgradeItem(GuiMonoBuildingUpgradeItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_wIcon = new WCGGuiWndSprite(wnd.conditionItem.icon);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.conditionItem.freeBtn, _onClickFreeBtn);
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
            _m_queueModel = null;
            _m_astrologyInfo = null;
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_queueModel = null;
            _m_astrologyInfo = null;
            speedClickAction = null;
            freeClickAction = null;
            buyClickAction = null;
        }

        /// <summary>
        /// 队列标题：研究队列使用数/队列数
        /// </summary>
        public void SetQueueInfo()
        {
            _clear();
            int _t_count = Singleton<AstrologyModel>.instance.upgradeQueue.Count;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, SLGLanguageSqlite.instance.getLanguage("UpgradeQueueNum",
                new object[] { _t_count, GUIWndAstrologyResearch.QUEUE_NUM }));
            _setEnough(_t_count < GUIWndAstrologyResearch.QUEUE_NUM);
        }

        /// <summary>
        /// 研究中的占星术：名称、目标等级与剩余时间
        /// </summary>
        public void SetQueueItemInfo(AstrologyItemModel _queueModel, AstrologyItemModel _astrologyInfo)
        {
            _clear();
            _m_queueModel = _queueModel;
            _m_astrologyInfo = _astrologyInfo;
            ScienceIconModel _t_icon = _queueModel.GetIconModel();
            if (null != _m_wIcon && (_t_icon.IconMainId != 0 || _t_icon.IconSubId != 0))
                _m_wIcon.setTexture(_t_icon.IconMainId, _t_icon.IconSubId);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(_queueModel.TypeRefData.AstrologyName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", _queueModel.Level + 1)));
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, true);
            _setEnough(false);
            update();
        }

        /// <summary>
        /// 第 _index 项资源消耗："拥有/需要"，不够时购买按钮补足差额
        /// </summary>
        public void SetResourcesItemInfo(AstrologyItemModel _astrologyInfo, int _index)
        {
            _clear();
            _m_astrologyInfo = _astrologyInfo;
            StructBuildingUpgradeCost _t_cost = _astrologyInfo.RefData.CostType(_index).Value;
            Item _t_item = ItemTable.ItemsByKey(_t_cost.CostType);
            if (null != _m_wIcon && _t_item.IconLength > 0)
                _m_wIcon.setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
            ALUGUICommon.setLabelTxt(wnd.conditionItem.upgradeDes, ItemMgr.instance.GetBasicNeedCount(_t_have, _t_cost.CostNum));
            bool _t_enough = _t_have >= _t_cost.CostNum;
            _setEnough(_t_enough);
            if (!_t_enough)
            {
                _m_buyType = _t_item.ItemType;
                _m_buyNum = _t_cost.CostNum - _t_have;
                ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, true);
            }
        }

        /// <summary>
        /// 刷新研究中一行的剩余时间与按钮：剩余不超过免费时间时免费，否则加速
        /// </summary>
        public void update()
        {
            if (null == wnd || null == _m_queueModel)
                return;
            float _t_time = _m_queueModel.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.conditionItem.updgrageTime, TimeUtil.ConvertSecondsToStringByActivity((int)_t_time, false));
            bool _t_free = _t_time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, _t_time > 0 && _t_free);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, _t_time > 0 && !_t_free);
        }

        private void _clear()
        {
            _m_queueModel = null;
            _m_buyNum = 0;
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.speedBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.freeBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.JumpBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.buyBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.updgrageTime, false);
        }

        private void _setEnough(bool _enough)
        {
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.enoughIcon, _enough);
            ALUGUICommon.setGameObjEnable(wnd.conditionItem.notEnoughIcon, !_enough);
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != speedClickAction)
                speedClickAction(_m_queueModel, _m_astrologyInfo);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            if (null != _m_queueModel && null != freeClickAction)
                freeClickAction(_m_queueModel, _m_astrologyInfo);
        }

        private void _onClickBuyBtn(GameObject _go)
        {
            if (_m_buyNum > 0 && null != buyClickAction)
                buyClickAction(_m_buyType, _m_buyNum);
        }
    }
}

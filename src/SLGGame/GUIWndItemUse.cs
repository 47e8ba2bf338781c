/*
 * Runs the item-use window for one item type. OpenWindow records the type, turning speedMarch into
 * MarchSpeedUp, and an optional march, then shows the window or redraws it in place. While shown,
 * it asks the shop for fresh data and redraws fully on bag, energy and shop updates. RefreshWnd
 * fills three parts: the backpack list of that type; an extra row, which for energy is the energy
 * item itself; and, for other types, a shop row with the first diamond goods that sells the type.
 * A per-second timer keeps the energy countdown running and closes the window when the tracked
 * march is over and no confirm box is up.
 */
using GarvaFen;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 道具使用（去获取）：某类道具（体力、行军加速等）背包里现有的列表，可使用；
    /// 商店里卖这类道具的商品为一行，可购买。体力另显示现有/上限的进度、下一点的恢复倒计时和补满体力的一行（扩展点）。
    /// 行军加速时记着这支行军，行军结束（不在行军或回城中）且没有确认框时关闭。
    /// </summary>
    public class GUIWndItemUse : SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>
    {
        private GUIWndItemUseContainer _m_wContainer;
        /// <summary>
        /// Used only for energy, where it shows the energy item with its bag count.
        /// </summary>
        private GUIWndItemUseItem _m_wExtItem;
        /// <summary>
        /// Shop row with the first diamond goods that sells _m_eType; it is hidden when the extra
        /// row is used or no goods match.
        /// </summary>
        private GUIWndItemUseItem _m_wItem;
        /// <summary>
        /// Never speedMarch after OpenWindow, since that type is turned into MarchSpeedUp there.
        /// </summary>
        private EnumItemType _m_eType;
        private MarchInfo _m_MarchInfo;

        /// <summary>
        /// 行军加速的确认框打开期间为 true（行军结束也不关闭窗口）
        /// </summary>
        public bool showConfirm;

        public GUIWndItemUse() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoItemUse.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoItemUse.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        /// <summary>
        /// 要加速的行军（不是行军加速时为 null）
        /// </summary>
        public MarchInfo MarchInfo
        {
            get { return _m_MarchInfo; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.ItemUseContainerMono)
                _m_wContainer = new GUIWndItemUseContainer(wnd.ItemUseContainerMono);
            if (null != wnd.monoExtItem)
                _m_wExtItem = new GUIWndItemUseItem(wnd.monoExtItem);
            if (null != wnd.monoItem)
                _m_wItem = new GUIWndItemUseItem(wnd.monoItem);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, OnRefresh);
            // The shop data is requested on every show; when shop updates arrive, OnRefresh
            // redraws the shop row.
            Singleton<ShopMgr>.instance.ReqShopInfo();
            if (null != _m_wContainer)
                _m_wContainer.showWnd();
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, OnRefresh);
            // The tracked march and the confirm flag last for one opening only.
            _m_MarchInfo = null;
            showConfirm = false;
        }

        protected override void _onReset()
        {
            if (null != _m_wContainer)
                _m_wContainer.resetWnd();
            if (null != _m_wExtItem)
                _m_wExtItem.resetWnd();
            if (null != _m_wItem)
                _m_wItem.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wContainer)
                _m_wContainer.discard();
            _m_wContainer = null;
            if (null != _m_wExtItem)
                _m_wExtItem.discard();
            _m_wExtItem = null;
            if (null != _m_wItem)
                _m_wItem.discard();
            _m_wItem = null;
        }

        /// <summary>
        /// 打开某类道具的使用窗口；行军加速时给出要加速的行军
        /// </summary>
        public void OpenWindow(EnumItemType _type, MarchInfo _marchInfo = null)
        {
            // 主界面队列的行军项以 speedMarch 打开，行军信息以 MarchSpeedUp 打开：都是行军加速的道具(道具项只给 MarchSpeedUp 的道具加速行军)
            _m_eType = _type == EnumItemType.speedMarch ? EnumItemType.MarchSpeedUp : _type;
            _m_MarchInfo = _marchInfo;
            showConfirm = false;
            if (isShow)
                RefreshWnd();
            else
                showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnRefresh(object _obj)
        {
            RefreshWnd();
        }

        private void OnTimer(object _obj)
        {
            // Closes when the tracked team is gone, or is neither marching nor going back to the
            // city, but never while the confirm box is up.
            if (null != _m_MarchInfo)
            {
                BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_MarchInfo.teamId);
                if (!showConfirm && (null == _t_team
                    || (_t_team.MarchingStatu != MarchingStatus.Marching && _t_team.MarchingStatu != MarchingStatus.BackCity)))
                {
                    hideWnd();
                    return;
                }
            }
            // For energy, the bar, the count and the countdown are redrawn every second without
            // rebuilding the lists.
            if (_m_eType == EnumItemType.Energy)
                RefreshEnergy();
        }

        private void RefreshWnd()
        {
            if (null == wnd)
                return;
            bool _t_isEnergy = _m_eType == EnumItemType.Energy;
            // An item id of 0 means no item is tied to this type: the title keeps its old text and
            // the extra row is not used.
            int _t_itemId = Singleton<ItemMgr>.instance.GetItemID(_m_eType);
            if (_t_itemId != 0)
                ALUGUICommon.setLabelTxt(wnd.txtTipName, SLGLanguageSqlite.instance.GetLanguage(ItemTable.ItemsByKey(_t_itemId).ItemName));

            ALUGUICommon.setGameObjEnable(wnd.sldRemain, _t_isEnergy);
            ALUGUICommon.setGameObjEnable(wnd.txtAll, _t_isEnergy);
            ALUGUICommon.setGameObjEnable(wnd.txtPreTip, _t_isEnergy);
            ALUGUICommon.setGameObjEnable(wnd.txtRecoverTip, !_t_isEnergy);
            if (_t_isEnergy)
            {
                RefreshEnergy();
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.txtFull, false);
                ALUGUICommon.setGameObjEnable(wnd.txtNext, false);
            }

            // 扩展点：体力为补满体力的一行，其他为商店里卖这类道具的商品
            bool _t_showExt = _t_isEnergy && _t_itemId != 0;
            if (null != _m_wExtItem)
            {
                if (_t_showExt)
                {
                    _m_wExtItem.RefreshExtItem(new ItemInfo(_t_itemId, Singleton<ItemMgr>.instance.GetItemCount(_t_itemId)));
                    _m_wExtItem.showWnd();
                }
                else
                {
                    _m_wExtItem.hideWnd();
                }
            }
            if (null != _m_wItem)
            {
                // Energy with an item id gets the extra row instead of a shop row; energy with id
                // 0 falls through to the shop lookup.
                GoodsInfo _t_goods = _t_showExt ? null : _getGoods(_m_eType);
                if (null != _t_goods)
                {
                    _m_wItem.RefreshItem(_t_goods);
                    _m_wItem.showWnd();
                }
                else
                {
                    _m_wItem.hideWnd();
                }
            }

            if (null != _m_wContainer)
                _m_wContainer.RefreshItem(Singleton<ItemMgr>.instance.GetBackpackItemList(_m_eType));
        }

        /// <summary>
        /// 体力：现有/上限（上限为 VIP 体力上限经被动效果公式），未满时显示下一点的恢复倒计时
        /// </summary>
        private void RefreshEnergy()
        {
            int _t_energy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy);
            Vip _t_vip = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
            // The limit is the VIP level's base energy limit passed through the passive-effect
            // formula and cut to an int.
            int _t_limit = (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, _t_vip.VipEnergyLimit);
            bool _t_full = _t_energy >= _t_limit;
            // The fill is capped at 1, and a limit of 0 or less shows a full bar. Example: 30 of
            // 100 fills 0.3, and 120 of 100 fills 1.
            ALUGUICommon.setSliderScale(wnd.sldRemain, _t_limit > 0 ? Mathf.Min(1f, (float)_t_energy / _t_limit) : 1f);
            ALUGUICommon.setLabelTxt(wnd.txtAll, StringUtil.StringBuild(_t_energy, " / ", _t_limit));
            ALUGUICommon.setGameObjEnable(wnd.txtFull, _t_full);
            ALUGUICommon.setGameObjEnable(wnd.txtNext, !_t_full);
            if (!_t_full)
                ALUGUICommon.setLabelTxt(wnd.txtNext, TimeUtil.ConvertSecondsToFormatStringHMS(Mathf.Max(0, Singleton<CurrencyMgr>.instance.GetEnergySecondTime())));
        }

        /// <summary>
        /// 用钻石买的商品中卖这类道具的第一个（按商品id），没有为 null
        /// </summary>
        private static GoodsInfo _getGoods(EnumItemType _type)
        {
            // Goods types are searched in this fixed order, so a match under Other wins over one
            // under Warfare; within a type, the order of the shop's list decides.
            EnumGoodsType[] _t_goodsTypes = { EnumGoodsType.Other, EnumGoodsType.Resource, EnumGoodsType.Accelerate, EnumGoodsType.Warfare };
            for (int i = 0; i < _t_goodsTypes.Length; i++)
            {
                List<GoodsInfo> _t_list = Singleton<ShopMgr>.instance.GetDiamondGoodsList(_t_goodsTypes[i]);
                for (int j = 0; j < _t_list.Count; j++)
                {
                    if (_t_list[j].itemRef.ItemType == _type)
                        return _t_list[j];
                }
            }
            return null;
        }
    }
}

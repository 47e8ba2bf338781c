/*
 * Runs the diamond shop window. Five category toggles pick an EnumGoodsType, and the grid lists
 * that category's diamond goods from the shop manager. On show, the window subscribes to the shop
 * update messages and the per-second timer and requests fresh shop data. It then turns on the
 * toggle for the stored category and draws the goods and the reset countdown at once from local
 * data. OpenWindow stores a category before showing, so a caller can open straight onto one tab.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 钻石商店：按分类（推荐、资源、加速、战争、其它）列出用钻石买的商品，显示到每日重置（限购清零）的时间
    /// </summary>
    public class GUIWndRechargeShop : SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>
    {
        private GUIWndRechargeShopGrid _m_wGrid;
        /// <summary>
        /// Kept across hide and show, so reopening without OpenWindow returns to the last tab.
        /// </summary>
        private EnumGoodsType _m_eType = EnumGoodsType.Recommend;

        public GUIWndRechargeShop() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoRechargeShop.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoRechargeShop.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            _m_wGrid = new GUIWndRechargeShopGrid(wnd.RechargeShopGridMono);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            wnd.tgRecommend.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumGoodsType.Recommend));
            wnd.tgResource.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumGoodsType.Resource));
            wnd.tgAccelerate.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumGoodsType.Accelerate));
            wnd.tgWarfare.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumGoodsType.Warfare));
            wnd.tgOther.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumGoodsType.Other));
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, RefreshGoods);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
            // The answer to this request arrives through the update messages registered just
            // above, which is why they are registered first.
            Singleton<ShopMgr>.instance.ReqShopInfo();
            // Turning the toggle on can fire OnToggle, which updates the category. The explicit
            // RefreshGoods below still draws the list when no event fires, for example when the
            // toggle was already on.
            _toggleOf(_m_eType).isOn = true;
            RefreshGoods(null);
            RefreshTime(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, RefreshGoods);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_wGrid != null)
            {
                _m_wGrid.discard();
                _m_wGrid = null;
            }
        }

        /// <summary>
        /// 打开钻石商店的某一分类
        /// </summary>
        public void OpenWindow(EnumGoodsType _type)
        {
            _m_eType = _type;
            showWnd();
        }

        /// <summary>
        /// Maps a category to its toggle; any category not listed, Recommend included, falls back
        /// to the recommend toggle.
        /// </summary>
        private UnityEngine.UI.Toggle _toggleOf(EnumGoodsType _type)
        {
            switch (_type)
            {
                case EnumGoodsType.Resource: return wnd.tgResource;
                case EnumGoodsType.Accelerate: return wnd.tgAccelerate;
                case EnumGoodsType.Warfare: return wnd.tgWarfare;
                case EnumGoodsType.Other: return wnd.tgOther;
            }
            return wnd.tgRecommend;
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>只处理打开的页签（关掉的页签也会发一次事件）</summary>
        private void OnToggle(bool _isOn, EnumGoodsType _type)
        {
            if (!_isOn)
            {
                return;
            }
            _m_eType = _type;
            // If the window is not shown, only the category is stored and _onShowWnd draws it
            // later.
            if (isShow)
            {
                RefreshGoods(null);
            }
        }

        private void RefreshGoods(object _obj)
        {
            // This one handler serves both the list message and the single-goods message, so any
            // shop update redraws the whole grid for the current category.
            _m_wGrid.showWnd();
            _m_wGrid.InitData(Singleton<ShopMgr>.instance.GetDiamondGoodsList(_m_eType));
        }

        /// <summary>限购每日重置：显示到下一次重置的时间</summary>
        private void RefreshTime(object _obj)
        {
            // Seconds from the client's current time to the next daily reset. A negative delta is
            // clamped, so a reset that has just passed shows zero rather than a negative value.
            int _t_seconds = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetNextResetTimeByClient(), TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(_t_seconds > 0 ? _t_seconds : 0, false));
        }
    }

    /// <summary>
    /// 钻石商店的商品格子
    /// </summary>
    public class GUIWndRechargeShopGrid : _AALUGUIBasicGridSubWnd<GUIMonoRechargeShopItem, GUIMonoRechargeShopGrid, GUIWndRechargeShopItem>
    {
        /// <summary>
        /// InitData replaces this reference rather than copying the list, and cells read it by
        /// index.
        /// </summary>
        private List<GoodsInfo> _m_lGoods = new List<GoodsInfo>();

        public GUIWndRechargeShopGrid(GUIMonoRechargeShopGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndRechargeShopItem _createItemWnd(GUIMonoRechargeShopItem _itemMono)
        {
            return new GUIWndRechargeShopItem(_itemMono);
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _refreshItemwnd(GUIWndRechargeShopItem _itemWnd, int _itemIdx)
        {
            // Guards against indices past the list; with 5 goods, a cell index of 5 is left
            // untouched.
            if (_itemIdx >= _m_lGoods.Count)
            {
                return;
            }
            _itemWnd.RefreshItem(_m_lGoods[_itemIdx]);
        }

        public void InitData(List<GoodsInfo> _goods)
        {
            _m_lGoods = _goods;
            // The cell count follows the list length, and each cell is filled through
            // _refreshItemwnd with its index.
            setInitItemCount(_m_lGoods.Count);
        }
    }
}

/*
 * Drives one cell of the buff shop grid. SetItemData turns an item id into its item info and,
 * through the buff effect table, into the type of the first player buff the item grants.
 * RefreshItem then draws the icon, quality frame and name, the owned count or the diamond price,
 * and the time left on that buff. While the cell is shown it listens for buff-time and buff-added
 * messages and redraws when a message matches its item id or buff type. A once-per-second timer
 * subscription counts the time down locally and is dropped when it reaches zero or the cell hides.
 * Buy and use both pass through UseCheck first.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 增益商店的一格：增益道具的图标、品质框、名字，拥有数量（有时可使用）或钻石价格（没有时可购买并使用），
    /// 以及该增益的剩余时间
    /// </summary>
    public class GUIWndBuffShopItem : _ATALUGUIBasicGridItemWnd<GUIMonoBuffShopItem>
    {
        /// <summary>
        /// Set by SetItemData and null before that and after discard. While it is null, RefreshItem
        /// and both message handlers do nothing.
        /// </summary>
        private ItemInfo _m_vItemInfo;
        /// <summary>道具的第一个玩家增益的类型（EnumPassiveEffectType），没有时为 0</summary>
        private int _m_vBuffType;
        /// <summary>
        /// Seconds left on the buff. RefreshItem reads it from the character manager, and
        /// ShowRemainTime lowers it by one per tick, so between refreshes it is a local countdown.
        /// </summary>
        private int _m_vRemainTime;
        /// <summary>
        /// Both sprite wrappers are created in _onWndInitDone. _onReset only drops their textures
        /// so a reused cell keeps the wrappers, and _onDiscard releases and nulls them.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;
        private WCGGuiWndSprite _m_wFrame;

        public GUIWndBuffShopItem(GUIMonoBuffShopItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            _m_wFrame = new WCGGuiWndSprite(wnd.imgFrame);
            // Both buttons are wired once at init; RefreshCount decides which of them is visible.
            ALUGUICommon.combineBtnClick(wnd.btnBuy, OnClickBuy);
            ALUGUICommon.combineBtnClick(wnd.btnUse, OnClickUse);
        }

        protected override void _onShowWnd()
        {
            // Only the two buff messages are registered here. The per-second timer is registered
            // by RefreshItem, and only while a countdown is running.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_ADDTIME, UpdateBuffAddTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
        }

        protected override void _onHideWnd()
        {
            // The timer is also unregistered here, so a hidden cell stops counting even if its
            // countdown had not finished.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_ADDTIME, UpdateBuffAddTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
            if (_m_wFrame != null)
            {
                _m_wFrame.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
            if (_m_wFrame != null)
            {
                _m_wFrame.discard();
                _m_wFrame = null;
            }
            _m_vItemInfo = null;
        }

        /// <summary>
        /// 设置这一格的增益道具并刷新
        /// </summary>
        public void SetItemData(int _itemId)
        {
            _m_vItemInfo = new ItemInfo(_itemId);
            _m_vBuffType = 0;
            // An item with no buff effect entry, or whose effect grants no player buff, keeps buff
            // type 0. Type 0 turns off the countdown and never matches a buff-time message.
            if (BuffEffectTable.ContainsKey(_itemId))
            {
                BuffEffect _effRef = BuffEffectTable.BuffEffectsByKey(_itemId);
                if (_effRef.PlayerBuffLength > 0)
                {
                    // Only the first player buff of the effect is tracked; an effect listing two
                    // buffs shows only the time of PlayerBuff(0).
                    _m_vBuffType = (int)PlayerBuffTable.PlayerBuffsByKey(_effRef.PlayerBuff(0)).BuffType;
                }
            }
            RefreshItem();
        }

        /// <summary>
        /// 图标、名字、数量与价格，以及增益的剩余时间（每秒倒计时）
        /// </summary>
        public void RefreshItem()
        {
            // Message handlers can reach this before SetItemData or after discard, so it returns
            // quietly when the window or the item info is missing.
            if (null == wnd || null == _m_vItemInfo)
            {
                return;
            }
            Item _itemRef = _m_vItemInfo.itemRef;
            // An item with no icon entries keeps whatever texture the sprite already held.
            if (_itemRef.IconLength > 0)
            {
                _m_wIcon.setTexture(_itemRef.Icon(0).Value.MainId, _itemRef.Icon(0).Value.SubId);
            }
            StructGuildFlag _t_frame = Singleton<ItemMgr>.instance.GetItemFrameTexture(_itemRef.Quality);
            _m_wFrame.setTexture(_t_frame.MainId, _t_frame.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtItemName, SLGLanguageSqlite.instance.getLanguage(_itemRef.NameKey));
            RefreshCount();

            // Rereads the remaining time from the character manager on each refresh, which resyncs
            // the local countdown with the stored buff time.
            _m_vRemainTime = _m_vBuffType == 0 ? 0 : Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
            _showTime();
            // The per-second tick is registered only when time is left and unregistered otherwise,
            // so a cell whose buff has run out does not keep ticking.
            if (_m_vRemainTime > 0)
            {
                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
        }

        /// <summary>
        /// 有道具时显示拥有数量与使用按钮，没有时显示钻石价格与购买按钮
        /// </summary>
        private void RefreshCount()
        {
            // The count is reread from the item manager on every refresh rather than taken from
            // the ItemInfo built in SetItemData.
            _m_vItemInfo.count = Singleton<ItemMgr>.instance.GetItemCount(_m_vItemInfo.itemRef.Id);
            // Exactly one mode is visible. With 3 owned, the use button and owned count show; with
            // 0 owned, the buy button and diamond price show.
            bool _t_have = _m_vItemInfo.count > 0;
            ALUGUICommon.setGameObjEnable(wnd.btnUse, _t_have);
            ALUGUICommon.setGameObjEnable(wnd.goHave, _t_have);
            ALUGUICommon.setGameObjEnable(wnd.btnBuy, !_t_have);
            ALUGUICommon.setGameObjEnable(wnd.goCost, !_t_have);
            ALUGUICommon.setLabelTxt(wnd.txtHaveNum, _m_vItemInfo.count);
            // The price label is always set, even when hidden. Its text comes from
            // GetBasicNeedCount, given the player's diamonds and the item's diamond price.
            ALUGUICommon.setLabelTxt(wnd.txtCostNum, Singleton<ItemMgr>.instance.GetBasicNeedCount(
                Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), _m_vItemInfo.itemRef.DiamondPrice, false));
        }

        private void _showTime()
        {
            // With no time left, including items that grant no buff, the time row is hidden and
            // its text cleared.
            ALUGUICommon.setGameObjEnable(wnd.goTime, _m_vRemainTime > 0);
            ALUGUICommon.setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0)
                ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime))
                : string.Empty);
        }

        private void ShowRemainTime(object _objs)
        {
            // Counts down by one per tick. For example, 3600 becomes 3599 and is shown as hours,
            // minutes and seconds; at zero the row hides and the tick is dropped.
            --_m_vRemainTime;
            _showTime();
            if (_m_vRemainTime <= 0)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
        }

        /// <summary>
        /// 道具使用后（消息为道具id）：刷新数量与剩余时间
        /// </summary>
        private void UpdateBuffAddTime(object _objs)
        {
            // The payload is cast to SlgMsgInt with no type check, so senders of this message must
            // post that type.
            int _id = ((SlgMsgInt)_objs).value;
            if (null != _m_vItemInfo && _id == _m_vItemInfo.itemRef.Id)
            {
                RefreshItem();
            }
        }

        /// <summary>
        /// 增益时间变化（消息为增益类型）
        /// </summary>
        private void UpdateBuffTime(object _objs)
        {
            int _type = ((SlgMsgInt)_objs).value;
            // Buff type 0 never matches, so cells for items without a buff ignore these messages.
            if (null != _m_vItemInfo && _m_vBuffType != 0 && _m_vBuffType == _type)
            {
                RefreshItem();
            }
        }

        /// <summary>
        /// 购买与使用前的检查：护盾在新手保护、免战中或所在位置为危险区域时不能使用
        /// </summary>
        private bool UseCheck()
        {
            if (_m_vItemInfo == null)
            {
                return false;
            }
            // The extra checks apply only to protection-type buffs; every other item passes as
            // long as item info is set.
            if (_m_vBuffType == (int)EnumPassiveEffectType.Protection)
            {
                // Blocked when the player has no protection time of their own but the main city
                // still carries a protection effect.
                if (Singleton<CharacterMgr>.instance.GetBuffTime((int)EnumPassiveEffectType.Protection) <= 0
                    && Singleton<MainCityModel>.instance.ExistBuffByPassiveEffectType(EnumPassiveEffectType.Protection))
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BirthProtectTime"));
                    return false;
                }
                // Blocked while a don't-attack protection still has time left.
                if (Singleton<CharacterMgr>.instance.GetBuffTime((int)EnumPassiveEffectType.Protection_DontAttack) > 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CantUseShield"));
                    return false;
                }
                // Blocked when the player's position lies in a danger area of the world map.
                if (Singleton<WorldMapMgr>.instance.IsDangerArea(Singleton<CharacterMgr>.instance.Pos))
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("WCRestrictedAreasTip02"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 用钻石购买一个并使用：钻石不足时引向充值
        /// </summary>
        private void OnClickBuy(GameObject _go)
        {
            if (!UseCheck())
            {
                return;
            }
            // The diamond check comes before any purchase confirmation. If the player has fewer
            // diamonds than the price, confirming the dialog opens the recharge gift list instead
            // of buying.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < _m_vItemInfo.itemRef.DiamondPrice)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfDiamond"), () =>
                {
                    SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
                });
                return;
            }
            // Id and name are captured before the dialog opens. The confirm callback therefore
            // buys the item shown when the button was pressed, even if the cell is refilled in
            // between.
            int _t_itemId = _m_vItemInfo.itemRef.Id;
            string _name = SLGLanguageSqlite.instance.getLanguage(_m_vItemInfo.itemRef.NameKey);
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.getLanguage("BuyAndUse", _m_vItemInfo.itemRef.DiamondPrice, _name), () =>
                {
                    Singleton<CharacterMgr>.instance.RequestItemBuyToUse(_t_itemId, 1);
                });
        }

        /// <summary>
        /// 使用一个拥有的道具
        /// </summary>
        private void OnClickUse(GameObject _go)
        {
            if (!UseCheck())
            {
                return;
            }
            // Sends a use request for one item and shows the success tip right after sending.
            // Count and time redraw when a matching buff message arrives.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_m_vItemInfo.itemRef.Id, 1));
            string _name = SLGLanguageSqlite.instance.getLanguage(_m_vItemInfo.itemRef.NameKey);
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("UseItemOk", _name));
        }
    }
}

/*
 * Runs the guild gift window with two pages, normal gifts and bought-item (rare) gifts, each
 * backed by a local list of GuildGift built from server replies. On show it subscribes to three
 * messages, draws the lists it holds and requests both lists again. Every GUILD_UPDATE_GIFT reply
 * goes through _onUpdateGift, which by message type replaces, prunes or marks the matching list
 * and then redraws the page. Single receives arrive through GUILD_GIFT_GET with the gift sid;
 * one-key receives and the chest fly the items GuildMgr staged from the pressed button.
 * _m_eCategory, set by the toggles, picks the list the one-key buttons act on.
 */
using System.Collections.Generic;
using DG.Tweening;
using GarvaFen;
using GC2GS;
using GC2GS.p010_GuildOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会礼物：普通礼物与购买礼物两页（各自的列表经 010_077 / 010_070 取得），单个领取与清除在条目上，
    /// 一键领取（010_080 / 010_073）与一键清除已领取的（010_081 / 010_074）作用于当前页；
    /// 宝箱领取每日奖励（010_084）。领到的物品从条目飞出，经验飞到公会等级处。
    /// </summary>
    public class GUIWndGuildGift : SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>
    {
        /// <summary>
        /// Either grid is null when the prefab lacks it; every use checks for that.
        /// </summary>
        private GUIWndGuildGiftGrid _m_wNormalGrid;
        private GUIWndGuildGiftGrid _m_wRareGrid;
        /// <summary>
        /// Replaced wholesale by list replies and edited in place by remove, receive and one-key
        /// replies.
        /// </summary>
        private List<GuildGift> _m_lNormal = new List<GuildGift>();
        private List<GuildGift> _m_lRare = new List<GuildGift>();
        /// <summary>
        /// Not reset on show, so reopening the window keeps the last page chosen.
        /// </summary>
        private GuildGiftEnum _m_eCategory = GuildGiftEnum.Normal;

        public GUIWndGuildGift()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoGuildGift.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoGuildGift.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoGuildGiftNormalGrid)
                _m_wNormalGrid = new GUIWndGuildGiftGrid(wnd.monoGuildGiftNormalGrid);
            if (null != wnd.monoGuildGiftGrid)
                _m_wRareGrid = new GUIWndGuildGiftGrid(wnd.monoGuildGiftGrid);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnOneKeyReceive, _onClickOneKeyReceive);
            ALUGUICommon.combineBtnClick(wnd.btnOneKeyDel, _onClickOneKeyDel);
            ALUGUICommon.combineBtnClick(wnd.btnChest, _onClickChest);
            if (null != wnd.togNormal)
                wnd.togNormal.onValueChanged.AddListener(_onTogNormal);
            if (null != wnd.togRare)
                wnd.togRare.onValueChanged.AddListener(_onTogRare);
            // The template stays hidden; StartFlyExp clones it for each flight.
            ALUGUICommon.setGameObjEnable(wnd.flyExpItemGo, false);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_GIFT, _onUpdateGift);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_GIFT_GET, _onGiftGet);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_RED, _onUpdateRed);
            // Tips, counter and chest images are reset on every show; the chest only appears open
            // after a 010_084 reply.
            ALUGUICommon.setGameObjEnable(wnd.goNoramlVipTips, false);
            ALUGUICommon.setGameObjEnable(wnd.goRareVipTips, false);
            ALUGUICommon.setGameObjEnable(wnd.goCount, false);
            ALUGUICommon.setGameObjEnable(wnd.imgChestOpen, false);
            ALUGUICommon.setGameObjEnable(wnd.imgChestClose, true);
            _refreshLevel();
            _refreshPage();
            // Both lists are requested, not just the visible page's, so both red dots can use real
            // lists once the replies arrive.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_077_QueryGuildNormalGiftList();
            Singleton<GuildMgr>.instance.Send_GCWriter_010_070_QueryGuildBuyItemGiftList();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_GIFT, _onUpdateGift);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_GIFT_GET, _onGiftGet);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_RED, _onUpdateRed);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wNormalGrid)
                _m_wNormalGrid.discard();
            if (null != _m_wRareGrid)
                _m_wRareGrid.discard();
            _m_wNormalGrid = null;
            _m_wRareGrid = null;
        }

        /// <summary>
        /// 经验从 _startPos（领取的条目）飞到公会等级处，到达后刷新等级与经验
        /// </summary>
        public void StartFlyExp(Vector3 _startPos)
        {
            // Without a template or target there is no animation, and the level is refreshed at
            // once.
            if (null == wnd.flyExpItemGo || null == wnd.flyExpTargetGo)
            {
                _refreshLevel();
                return;
            }
            // The clone is parented under the target's parent, so moving it to the target's
            // localPosition lands it exactly on the target while the start is set in world space.
            Transform _t_parent = wnd.flyExpTargetGo.transform.parent;
            GameObject _t_fly = GameObject.Instantiate(wnd.flyExpItemGo, _t_parent);
            _t_fly.SetActive(true);
            _t_fly.transform.position = _startPos;
            // The level and exp labels change only when the 0.6 s flight ends; the clone is
            // destroyed in the same callback.
            _t_fly.transform.DOLocalMove(wnd.flyExpTargetGo.transform.localPosition, 0.6f).OnComplete(() =>
            {
                GameObject.Destroy(_t_fly);
                _refreshLevel();
            });
        }

        private List<GuildGift> _curList
        {
            get { return _m_eCategory == GuildGiftEnum.Rare ? _m_lRare : _m_lNormal; }
        }

        /// <summary>公会等级与经验</summary>
        private void _refreshLevel()
        {
            GuildInternalInfo _t_info = Singleton<GuildMgr>.instance.guildInfo;
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _t_info.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtCurExp, _t_info.guildExperience);
        }

        /// <summary>当前页的列表、一键按钮与两页的红点</summary>
        private void _refreshPage()
        {
            // Only the current page's grid is shown and refilled; the other is hidden and keeps
            // its old items until its page is chosen.
            bool _t_rare = _m_eCategory == GuildGiftEnum.Rare;
            if (null != _m_wNormalGrid)
            {
                if (_t_rare)
                    _m_wNormalGrid.hideWnd();
                else
                {
                    _m_wNormalGrid.showWnd();
                    _m_wNormalGrid.setItemsList(_m_lNormal, GuildGiftEnum.Normal);
                }
            }
            if (null != _m_wRareGrid)
            {
                if (!_t_rare)
                    _m_wRareGrid.hideWnd();
                else
                {
                    _m_wRareGrid.showWnd();
                    _m_wRareGrid.setItemsList(_m_lRare, GuildGiftEnum.Rare);
                }
            }
            List<GuildGift> _t_list = _curList;
            // One-key receive needs a gift in Reach state; one-key clear needs one in Recieved
            // state.
            ALUGUICommon.setButtonEnable(wnd.btnOneKeyReceive, _t_list.Exists(x => x.state == GuildGiftState.Reach));
            ALUGUICommon.setButtonEnable(wnd.btnOneKeyDel, _t_list.Exists(x => x.state == GuildGiftState.Recieved));
            // Red dots for both pages are recomputed, not just the shown one.
            _onUpdateRed(null);
        }

        /// <summary>
        /// Builds a fresh list, so local state changes made on the previous list are dropped.
        /// </summary>
        private static List<GuildGift> _toGifts(List<GC2GS_GuildGiftInfo> _infos)
        {
            List<GuildGift> _t_list = new List<GuildGift>();
            for (int i = 0; i < _infos.Count; i++)
                _t_list.Add(new GuildGift(_infos[i]));
            return _t_list;
        }

        /// <summary>一键领取：这一页可领取的都成为已领取，物品从一键按钮处飞出</summary>
        private void _allReceived(List<GuildGift> _list)
        {
            // Marks the list the reply belongs to, which is not necessarily the page currently
            // shown.
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].state == GuildGiftState.Reach)
                    _list[i].state = GuildGiftState.Recieved;
            }
            _flyReceivedItems(wnd.btnOneKeyReceive);
        }

        private void _flyReceivedItems(GameObject _from)
        {
            // The staged items are taken and cleared in GuildMgr first, so each batch flies at
            // most once; a null batch or origin means nothing flies.
            List<GC2GS_ItemInfo> _t_items = Singleton<GuildMgr>.instance.receivedItems;
            Singleton<GuildMgr>.instance.receivedItems = null;
            if (null == _t_items || null == _from)
                return;
            List<int> _t_ids = new List<int>();
            List<int> _t_nums = new List<int>();
            for (int i = 0; i < _t_items.Count; i++)
            {
                // Ids and quantities stay in two parallel lists, matched by index.
                _t_ids.Add(_t_items[i].getItemId());
                _t_nums.Add(_t_items[i].getQuanity());
            }
            Singleton<UiFlyItemMgr>.instance.CreatFlyItems(_t_ids, _t_nums, _from.transform.position);
        }

        private void _onUpdateGift(object _obj)
        {
            // Each branch handles one reply type; removals only change a list when the result code
            // is 0. Every branch, and an unmatched message too, ends in _refreshPage.
            if (_obj is GC2GS_010_077_QueryGuildNormalGiftListRes)
                _m_lNormal = _toGifts(((GC2GS_010_077_QueryGuildNormalGiftListRes)_obj).getGifts());
            else if (_obj is GC2GS_010_070_QueryGuildBuyItemGiftListRes)
                _m_lRare = _toGifts(((GC2GS_010_070_QueryGuildBuyItemGiftListRes)_obj).getGifts());
            else if (_obj is GC2GS_010_079_RemoveGuildNormalGiftRes)
            {
                GC2GS_010_079_RemoveGuildNormalGiftRes _t_msg = (GC2GS_010_079_RemoveGuildNormalGiftRes)_obj;
                if (_t_msg.getResultCode() == 0)
                    _m_lNormal.RemoveAll(x => x.sid == _t_msg.getSid());
            }
            else if (_obj is GC2GS_010_072_RemoveGuildBuyItemGiftRes)
            {
                GC2GS_010_072_RemoveGuildBuyItemGiftRes _t_msg = (GC2GS_010_072_RemoveGuildBuyItemGiftRes)_obj;
                if (_t_msg.getResultCode() == 0)
                    _m_lRare.RemoveAll(x => x.sid == _t_msg.getSid());
            }
            else if (_obj is GC2GS_010_080_GetGuildNormalGiftOneKeyRes)
                _allReceived(_m_lNormal);
            else if (_obj is GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes)
                _allReceived(_m_lRare);
            else if (_obj is GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes)
            {
                if (((GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes)_obj).getResultCode() == 0)
                    _m_lNormal.RemoveAll(x => x.state == GuildGiftState.Recieved);
            }
            else if (_obj is GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes)
            {
                if (((GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes)_obj).getResultCode() == 0)
                    _m_lRare.RemoveAll(x => x.state == GuildGiftState.Recieved);
            }
            else if (_obj is GC2GS_010_084_GetGuildGiftDailyRewardRes)
            {
                ALUGUICommon.setGameObjEnable(wnd.imgChestOpen, true);
                ALUGUICommon.setGameObjEnable(wnd.imgChestClose, false);
                _flyReceivedItems(wnd.btnChest);
            }
            _refreshPage();
        }

        /// <summary>单个礼物领取后成为已领取（飞物品由条目自己做）</summary>
        private void _onGiftGet(object _obj)
        {
            // The payload must be a boxed long sid; unboxing anything else throws
            // InvalidCastException.
            long _t_sid = (long)_obj;
            // The normal list is searched first, then the rare one; an unknown sid only refreshes
            // the buttons and dots.
            GuildGift _t_gift = _m_lNormal.Find(x => x.sid == _t_sid) ?? _m_lRare.Find(x => x.sid == _t_sid);
            if (null != _t_gift)
                _t_gift.state = GuildGiftState.Recieved;
            // Same enabling rules as _refreshPage, without refilling the grids.
            List<GuildGift> _t_list = _curList;
            ALUGUICommon.setButtonEnable(wnd.btnOneKeyReceive, _t_list.Exists(x => x.state == GuildGiftState.Reach));
            ALUGUICommon.setButtonEnable(wnd.btnOneKeyDel, _t_list.Exists(x => x.state == GuildGiftState.Recieved));
            _onUpdateRed(null);
        }

        private void _onUpdateRed(object _obj)
        {
            // && binds tighter than ||, so a dot shows when the local list has a Reach gift, or
            // when GuildMgr's count is positive while the local list is empty, as before its list
            // reply arrives. Example: count 2 with an empty list shows the dot; count 2 with a
            // list holding only Recieved gifts hides it.
            ALUGUICommon.setGameObjEnable(wnd.goNormalRed, _m_lNormal.Exists(x => x.state == GuildGiftState.Reach) || Singleton<GuildMgr>.instance.guildGiftNormalReachNum > 0 && _m_lNormal.Count == 0);
            ALUGUICommon.setGameObjEnable(wnd.goRareRed, _m_lRare.Exists(x => x.state == GuildGiftState.Reach) || Singleton<GuildMgr>.instance.guildGiftReachNum > 0 && _m_lRare.Count == 0);
        }

        private void _onTogNormal(bool _isOn)
        {
            // Toggles also fire when turned off; only the one turned on changes the page, so a
            // switch redraws once.
            if (!_isOn)
                return;
            _m_eCategory = GuildGiftEnum.Normal;
            _refreshPage();
        }

        private void _onTogRare(bool _isOn)
        {
            if (!_isOn)
                return;
            _m_eCategory = GuildGiftEnum.Rare;
            _refreshPage();
        }

        private void _onClickOneKeyReceive(GameObject _go)
        {
            if (_m_eCategory == GuildGiftEnum.Rare)
                Singleton<GuildMgr>.instance.Send_GCWriter_010_073_GetGuildBuyItemGiftOneKey();
            else
                Singleton<GuildMgr>.instance.Send_GCWriter_010_080_GetGuildNormalGiftOneKey();
        }

        private void _onClickOneKeyDel(GameObject _go)
        {
            if (_m_eCategory == GuildGiftEnum.Rare)
                Singleton<GuildMgr>.instance.Send_GCWriter_010_074_RemoveGuildBuyItemGiftOneKey();
            else
                Singleton<GuildMgr>.instance.Send_GCWriter_010_081_RemoveGuildNormalGiftOneKey();
        }

        private void _onClickChest(GameObject _go)
        {
            // The reply is handled in _onUpdateGift, which opens the chest image and flies the
            // staged items from the chest button.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_084_GetGuildGiftDailyReward();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}

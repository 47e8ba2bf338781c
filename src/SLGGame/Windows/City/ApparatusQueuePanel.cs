/*
 * Drives the apparatus page that two windows share. Init wraps each GUIMonoApparatusItem in a
 * GUIWndApparatusItem and binds the buttons. Show draws the page once, then subscribes Refresh to
 * the apparatus callbacks and _update to the per-second timer; Hide removes exactly those
 * subscriptions, so Show and Hide must be called in pairs. Refresh rebuilds the owned-apparatus
 * slots and the queue header, while _update redraws only the countdown and buttons. Both treat the
 * first entry of ApparatusModel.upgradeQueue as the item being upgraded.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 兵器工厂的武备页（兵器工厂界面 GUIWndBuildingApparatus 与建筑管理界面的兵器工厂页
    /// GUIWndSoliderSubApparatus 共用）：拥有的各种机关武备（点一件打开它的详情与升级界面 GUIWndBuildingApparatusNew），正在升级的武备、
    /// 倒计时、加速、免费完成与取消；没有在升级的时显示 nullGo。
    /// </summary>
    public class ApparatusQueuePanel
    {
        public List<GUIMonoApparatusItem> itemlist;
        public GameObject speedBtn;
        public GameObject cancelBtn;
        public GameObject freeBtn;
        public Slider timeSld;
        public Text nameTxt;
        public Text timeTxt;
        public GameObject nullGo;

        /// <summary>
        /// Filled by Init from itemlist in the same order, so slot i wraps itemlist[i].
        /// </summary>
        private List<GUIWndApparatusItem> _m_lItem = new List<GUIWndApparatusItem>();

        public void Init()
        {
            if (null != itemlist)
            {
                for (int i = 0; i < itemlist.Count; i++)
                {
                    GUIWndApparatusItem _t_item = new GUIWndApparatusItem(itemlist[i]);
                    // Selecting a wrapper calls _onSelectApparatus with its model.
                    _t_item.toggleChangeEvent = _onSelectApparatus;
                    _m_lItem.Add(_t_item);
                }
            }
            ALUGUICommon.combineBtnClick(speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(freeBtn, _onClickFreeBtn);
        }

        public void Show()
        {
            // The page is drawn before subscribing, so it is correct even if no callback arrives.
            Refresh(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, Refresh);
        }

        public void Hide()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_APPARATUS_CALLBACK, Refresh);
        }

        public void Reset()
        {
            for (int i = 0; i < _m_lItem.Count; i++)
                _m_lItem[i].resetWnd();
        }

        public void Discard()
        {
            // Unsubscribes first so no timer tick or callback reaches wrappers that are being
            // discarded.
            Hide();
            for (int i = 0; i < _m_lItem.Count; i++)
                _m_lItem[i].discard();
            _m_lItem.Clear();
        }

        /// <summary>
        /// 拥有的武备按种类（EnumAppType）排列，多出的条目隐藏；再刷新升级队列
        /// </summary>
        public void Refresh(object _obj)
        {
            List<ApparatusItemModel> _t_list = new List<ApparatusItemModel>();
            // Walks the enum values from MagicGun to MagicWheel inclusive and keeps only the
            // apparatus the player owns, so the slots list owned apparatus in enum order with no
            // gaps.
            for (int _t_type = (int)EnumAppType.MagicGun; _t_type <= (int)EnumAppType.MagicWheel; _t_type++)
            {
                ApparatusItemModel _t_item = Singleton<ApparatusModel>.instance.GetApparatusByType(_t_type);
                if (null != _t_item)
                    _t_list.Add(_t_item);
            }
            // Example: with five slots and three owned apparatus, slots 0 to 2 show them and slots
            // 3 and 4 are hidden; owned apparatus beyond the slot count are not shown.
            for (int i = 0; i < _m_lItem.Count; i++)
            {
                if (i < _t_list.Count)
                {
                    _m_lItem[i].showWnd();
                    _m_lItem[i].InitIconItem(_t_list[i]);
                }
                else
                {
                    _m_lItem[i].hideWnd();
                }
            }

            ApparatusItemModel _t_queue = _getQueueHead();
            // The empty marker and the queue widgets are always in opposite states; the speed and
            // free buttons are handled in _update.
            ALUGUICommon.setGameObjEnable(nullGo, null == _t_queue);
            ALUGUICommon.setGameObjEnable(timeSld, null != _t_queue);
            ALUGUICommon.setGameObjEnable(timeTxt, null != _t_queue);
            ALUGUICommon.setGameObjEnable(nameTxt, null != _t_queue);
            ALUGUICommon.setGameObjEnable(cancelBtn, null != _t_queue);
            if (null != _t_queue)
            {
                // The name line shows the level one above RefData.AppLv.
                ALUGUICommon.setLabelTxt(nameTxt, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_queue.RefData.Appname), " ",
                    SLGLanguageSqlite.instance.getLanguage("Level", _t_queue.RefData.AppLv + 1)));
            }
            // Refresh ends with _update so the countdown and buttons match the new queue at once.
            _update(null);
        }

        private static ApparatusItemModel _getQueueHead()
        {
            List<ApparatusItemModel> _t_queue = Singleton<ApparatusModel>.instance.upgradeQueue;
            // Only the queue head is shown; the result is null when nothing is upgrading.
            return _t_queue.Count > 0 ? _t_queue[0] : null;
        }

        /// <summary>
        /// 剩余时间与进度；在免费时间内显示免费按钮，否则显示加速按钮
        /// </summary>
        private void _update(object _obj)
        {
            ApparatusItemModel _t_queue = _getQueueHead();
            // The comparison is inclusive: with FreeTime 300, an UpgradeTime of 300 or less shows
            // the free button.
            bool _t_free = null != _t_queue && _t_queue.UpgradeTime <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(freeBtn, null != _t_queue && _t_free);
            // When the panel has no free button, the speed button stays visible even within the
            // free time, so the player still has an action.
            ALUGUICommon.setGameObjEnable(speedBtn, null != _t_queue && (null == freeBtn || !_t_free));
            // Both buttons are already hidden above when the queue is empty, so an empty queue
            // leaves no action button visible.
            if (null == _t_queue)
                return;
            // The time is truncated to whole seconds, so 59.7 shows as 59.
            ALUGUICommon.setLabelTxt(timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_queue.UpgradeTime, false));
            if (null != timeSld)
                timeSld.value = _t_queue.GetUpgradeProgress();
        }

        private void _onSelectApparatus(ApparatusItemModel _info)
        {
            // A null selection opens nothing.
            if (null != _info)
                SLGBasicUIWnd<GUIWndBuildingApparatusNew, GUIMonoBuildingApparatusNew>.instance.OpenWnd(_info);
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            // Each click reads the queue head again instead of using a stored item, so it acts on
            // whatever is upgrading at click time.
            ApparatusItemModel _t_queue = _getQueueHead();
            if (null != _t_queue)
                QuickSkipUi.OpenApparatusSpeedUpWin(_t_queue, null);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            ApparatusItemModel _t_queue = _getQueueHead();
            if (null != _t_queue)
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(_t_queue.RefData.Id, 1, -1, 0));
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            ApparatusItemModel _t_queue = _getQueueHead();
            if (null == _t_queue)
                return;
            // The id is copied before the dialog opens, so confirming cancels the item that was at
            // the head when the button was pressed, even if the queue changes in the meantime.
            int _t_id = _t_queue.RefData.Id;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () => WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_014_CancelUpApparatus(_t_id)));
        }
    }
}

/*
 * Rebuilds the astrology-research condition list each time RefreshListData is called. It runs
 * clearAll, then adds a title row, then one row per queued research only when the queue is full,
 * then one row per cost type. Every row comes from _createItemWnd wired to this grid's speed-up,
 * free and buy handlers. Time updates go through refreshAllItem and run only between _onShowWnd
 * and _onHideWnd, which set and clear the update action.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 占星术研究条件列表：标题行、队列已满时研究中的各项、资源消耗
    /// </summary>
    public class GuiWndAstrologResearchUpgradeGird :
        _ATALUGUISubWndBasicContainer<
        GuiMonoBuildingUpgradeItem,
        GuiMonoBuildingUpgradeGrid,
        GuiWndAstrologResearchUpgradeItem
        >
    {
        /// <summary>
        /// 只在显示时设置，隐藏时不刷新时间
        /// </summary>
        private System.Action<GuiWndAstrologResearchUpgradeItem> refreshUpdateTimeAction = null;

        public GuiWndAstrologResearchUpgradeGird(GuiMonoBuildingUpgradeGrid _containerMono) : base(_containerMono)
        {
        }

        /// <summary>
        /// Each row gets three handlers. Speed-up opens the astrology speed-up window, free sends a
        /// free speed-up message, and buy opens the resource bundle window.
        /// </summary>
        protected override GuiWndAstrologResearchUpgradeItem _createItemWnd(GuiMonoBuildingUpgradeItem _itemMono)
        {
            return new GuiWndAstrologResearchUpgradeItem(_itemMono)
            {
                speedClickAction = _onClickSpeedBtn,
                freeClickAction = _onClickFreeBtn,
                buyClickAction = _onClickBuyBtn,
            };
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            refreshUpdateTimeAction = null;
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            refreshUpdateTimeAction = _refreshUpdateTime;
        }

        protected override void _onWndInitDone()
        {
        }

        public void RefreshQueueUpdateTime()
        {
            // Does nothing while hidden, since the action is null then.
            if (refreshUpdateTimeAction != null)
                refreshAllItem(refreshUpdateTimeAction);
        }

        public void RefreshListData(AstrologyItemModel _astrologyInfo)
        {
            clearAll();

            // 队列未满时不列出研究中的占星术
            int _t_queueNum = Singleton<AstrologyModel>.instance.upgradeQueue.Count < GUIWndAstrologyResearch.QUEUE_NUM
                ? 0 : Singleton<AstrologyModel>.instance.upgradeQueue.Count;
            int _t_costNum = _astrologyInfo.RefData.CostTypeLength;

            // Rows are added in display order: title, then queued items, then CostTypeLength cost
            // rows. For example, with 1 of 2 queue slots used no queued rows appear, and with 2 of
            // 2 both are listed before the costs.
            GuiWndAstrologResearchUpgradeItem _t_title = addItemWnd();
            // A null row is skipped. Loop indexes still advance, so queue and cost indexes stay
            // matched to their data.
            if (null != _t_title)
                _t_title.SetQueueInfo();
            for (int i = 0; i < _t_queueNum; i++)
            {
                GuiWndAstrologResearchUpgradeItem _t_item = addItemWnd();
                if (null != _t_item)
                    _t_item.SetQueueItemInfo(Singleton<AstrologyModel>.instance.upgradeQueue[i], _astrologyInfo);
            }
            for (int i = 0; i < _t_costNum; i++)
            {
                GuiWndAstrologResearchUpgradeItem _t_item = addItemWnd();
                if (null != _t_item)
                    _t_item.SetResourcesItemInfo(_astrologyInfo, i);
            }
        }

        private void _refreshUpdateTime(GuiWndAstrologResearchUpgradeItem _item)
        {
            if (_item != null)
                _item.update();
        }

        private void _onClickSpeedBtn(AstrologyItemModel _queueInfo, AstrologyItemModel _info)
        {
            // Only the queued item is passed; _info, the research being viewed, is not.
            QuickSkipUi.OpenAstrologySpeedUpWin(_queueInfo, null, null);
        }

        private void _onClickFreeBtn(AstrologyItemModel _queueInfo, AstrologyItemModel _info)
        {
            // A free speed-up for the queued research, sent with its id and the ONE_PEACH gem
            // type; no reply is handled here.
            WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(_queueInfo.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        private void _onClickBuyBtn(EnumItemType _type, int _num)
        {
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_type, _num);
        }
    }
}

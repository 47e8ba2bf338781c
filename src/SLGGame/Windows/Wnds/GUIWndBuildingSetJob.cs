/*
 * Builds the appointment hall screen from the position table. The window owns a container of rows,
 * each row owns its slots, and RefreshList lays the slots out in order so each row starts where
 * the previous one stopped. Showing the window registers for the list-change and hero-picked
 * messages and refreshes the rows; hiding it unregisters them. Picking a hero is a two-step
 * handshake: a slot index is first stored in BuildingSetJobMgr.setJobIndex, then the hero picker
 * opens. The later UPDATE_HERO_SELECTED_ADD message joins the chosen value to that stored index.
 * List-change messages only redraw heroes and locks, never the layout.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 太守府：按行列出职位（CastleAppointDocTable），每行若干职位；空职位点开英雄选择任命，拖动英雄到别的职位调换
    /// 第 r 行第 k 个职位的序号为 r * 每行职位数 + k
    /// </summary>
    public class GUIWndBuildingSetJob : SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>
    {
        /// <summary>
        /// Created only when the prefab has the container mono, so every use checks it for null.
        /// </summary>
        private GUIWndBuildingSetJobContainer _m_wContainer;
        private GUIWndSubHeroSelect _m_wHeroSelect;
        /// <summary>
        /// Selection object handed to the hero picker; it is created once in the constructor and
        /// reused every time the picker opens.
        /// </summary>
        private SetJobSelect _m_heroSelect;

        public GUIWndBuildingSetJob()
            : base(EALUIWndLayer.NORMAL)
        {
            _m_heroSelect = new SetJobSelect();
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingSetJob.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingSetJob.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.BuildingSetJobContainerMono)
                _m_wContainer = new GUIWndBuildingSetJobContainer(wnd.BuildingSetJobContainerMono);
            if (null != wnd.monoSubHeroSelect)
                _m_wHeroSelect = new GUIWndSubHeroSelect(wnd.monoSubHeroSelect);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        }

        protected override void _onShowWnd()
        {
            // Registration happens on show and is undone in _onHideWnd, so these messages only
            // reach the window while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SETJOB_LIST, _onSetJobListChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, _onHeroSelectedAdd);
            if (null != _m_wContainer)
            {
                _m_wContainer.showWnd();
                // The whole layout is rebuilt each time the window opens, and rows are created on
                // demand.
                _m_wContainer.RefreshList();
            }
            // The picker starts hidden on every show; only OpenSelectHero opens it.
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.hideWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SETJOB_LIST, _onSetJobListChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, _onHeroSelectedAdd);
        }

        protected override void _onReset()
        {
            if (null != _m_wContainer)
                _m_wContainer.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wContainer)
                _m_wContainer.discard();
            // Fields are nulled after discard so the null checks elsewhere skip them from then on.
            _m_wContainer = null;
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.discard();
            _m_wHeroSelect = null;
        }

        public void OpenWnd()
        {
            showWnd();
        }

        /// <summary>
        /// 任务跳转：打开界面，有已解锁的空职位时直接为它选英雄
        /// </summary>
        public void OpenWndEx()
        {
            showWnd();
            // Walks positions in table order and stops at the first one that is both empty
            // (GetSetJob returns -1) and unlocked by castle level. If none qualifies, the window
            // is only shown.
            for (int i = 0; i < CastleAppointDocTable.Count; i++)
            {
                CastleAppointDoc _t_doc = CastleAppointDocTable.CastleAppointDocs(i);
                if (Singleton<BuildingSetJobMgr>.instance.GetSetJob(i) != -1)
                    continue;
                if (!Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(_t_doc.CastleLevel, false))
                    continue;
                // Must be set before OpenSelectHero, because the picked hero is later joined to
                // whatever index is stored here.
                Singleton<BuildingSetJobMgr>.instance.setJobIndex = i;
                OpenSelectHero();
                return;
            }
        }

        /// <summary>
        /// 为当前职位（BuildingSetJobMgr.setJobIndex）选英雄
        /// </summary>
        public void OpenSelectHero()
        {
            // Does nothing when the prefab has no hero picker.
            if (null == _m_wHeroSelect)
                return;
            _m_wHeroSelect.showWnd();
            _m_wHeroSelect.SetData(_m_heroSelect);
        }

        /// <summary>
        /// 拖动英雄时（_drag）指针到列表头部以上滚到顶，到底部以下滚到底
        /// </summary>
        public void RefreshPosition(float _y, bool _drag)
        {
            // Reacts only while a hero is being dragged. _y is compared with the world-space y of
            // the head and foot markers. For example, with the head at 5 and the foot at -5, a _y
            // of 6 scrolls to the top, -6 scrolls to the bottom, and anything in between does
            // nothing.
            if (!_drag || null == _m_wContainer || null == wnd)
                return;
            if (null != wnd.goHead && _y > wnd.goHead.transform.position.y)
                _m_wContainer.moveToTop();
            else if (null != wnd.goFoot && _y < wnd.goFoot.transform.position.y)
                _m_wContainer.moveToBottom();
        }

        private void _onSetJobListChg(object _obj)
        {
            // Only hero icons and locks change here; the row layout is kept.
            if (null != _m_wContainer)
                _m_wContainer.RefreshIcons();
        }

        private void _onHeroSelectedAdd(object _obj)
        {
            SlgMsgInt _t_msg = _obj as SlgMsgInt;
            // Messages that are not SlgMsgInt are ignored.
            if (null == _t_msg)
                return;
            BuildingSetJobMgr _t_mgr = Singleton<BuildingSetJobMgr>.instance;
            // Relies on setJobIndex having been set by whoever opened the picker, such as
            // OpenWndEx.
            _t_mgr.ActorCastleJobJoin(_t_msg.value, _t_mgr.setJobIndex);
            if (null != _m_wHeroSelect)
                _m_wHeroSelect.hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }

    /// <summary>
    /// 太守府职位列表：每行一个 GUIWndBuildingSetJobItem
    /// </summary>
    public class GUIWndBuildingSetJobContainer : _ATALUGUISubWndBasicContainer<GUIMonoBuildingSetJobItem, GUIMonoBuildingSetJobContainer, GUIWndBuildingSetJobItem>
    {
        /// <summary>
        /// Row windows are kept across refreshes. Rows beyond what the table needs are hidden
        /// rather than removed, so this list only grows.
        /// </summary>
        private List<GUIWndBuildingSetJobItem> _m_lItemWndList;

        public GUIWndBuildingSetJobContainer(GUIMonoBuildingSetJobContainer _containerMono)
            : base(_containerMono)
        {
            _m_lItemWndList = new List<GUIWndBuildingSetJobItem>();
        }

        protected override GUIWndBuildingSetJobItem _createItemWnd(GUIMonoBuildingSetJobItem _itemMono)
        {
            return new GUIWndBuildingSetJobItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
                _m_lItemWndList[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
                _m_lItemWndList[i].discard();
            // Cleared after discard so no discarded row can be reused.
            _m_lItemWndList.Clear();
        }

        /// <summary>
        /// 按职位表建行：行数为职位数除以每行职位数（向上取整）
        /// </summary>
        public void RefreshList()
        {
            int _t_row = 0;
            int _t_start = 0;
            // Each row reports how many slots it filled, and the next row starts after them. For
            // example, with 7 positions and 3 slots per row, row 0 takes 0-2, row 1 takes 3-5, and
            // row 2 takes 6 and returns 1. _t_start then reaches 7 and the loop ends with 3 rows.
            while (_t_start < CastleAppointDocTable.Count)
            {
                // Rows are created only when the existing ones run out. If addItemWnd returns
                // null, the layout stops with the rows made so far.
                if (_t_row >= _m_lItemWndList.Count)
                {
                    GUIWndBuildingSetJobItem _t_new = addItemWnd();
                    if (null == _t_new)
                        break;
                    _m_lItemWndList.Add(_t_new);
                }
                GUIWndBuildingSetJobItem _t_item = _m_lItemWndList[_t_row];
                _t_item.showWnd();
                int _t_count = _t_item.SetData(_t_start);
                // A row with no slot templates returns 0. Breaking here keeps the loop from
                // spinning forever with _t_start never advancing.
                if (_t_count <= 0)
                    break;
                _t_start += _t_count;
                _t_row++;
            }
            // Rows left over from an earlier, longer layout are hidden.
            for (int i = _t_row; i < _m_lItemWndList.Count; i++)
                _m_lItemWndList[i].hideWnd();
        }

        /// <summary>
        /// 只刷新各职位的英雄与锁定
        /// </summary>
        public void RefreshIcons()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
                _m_lItemWndList[i].RefreshIcons();
        }
    }

    /// <summary>
    /// 太守府的一行职位：行内职位要求同一主城等级，未达到时整行锁定
    /// </summary>
    public class GUIWndBuildingSetJobItem : _ATALBasicUISubWnd<GUIMonoBuildingSetJobItem>
    {
        // 基类构造时就会调用 _onWndInitDone，列表要先于构造函数体建好
        private List<GUIWndBuildingSetJobSubItem> _m_lSubItemList = new List<GUIWndBuildingSetJobSubItem>();
        //本行第一个职位的序号
        private int _m_iStart;
        //本行的职位数
        private int _m_iCount;

        public GUIWndBuildingSetJobItem(GUIMonoBuildingSetJobItem _wnd)
            : base(_wnd)
        {
        }

        /// <summary>
        /// One slot wrapper is made per slot template in the prefab, so the template count is the
        /// number of positions per row.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.itemList)
            {
                for (int i = 0; i < wnd.itemList.Count; i++)
                    _m_lSubItemList.Add(new GUIWndBuildingSetJobSubItem(wnd.itemList[i]));
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_lSubItemList.Count; i++)
                _m_lSubItemList[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lSubItemList.Count; i++)
                _m_lSubItemList[i].discard();
            _m_lSubItemList.Clear();
        }

        /// <summary>
        /// 从职位 _start 起填满本行，返回本行放下的职位数
        /// </summary>
        public int SetData(int _start)
        {
            // Start and count are remembered so RefreshIcons and the lock can redraw without a new
            // layout.
            _m_iStart = _start;
            _m_iCount = 0;
            for (int i = 0; i < _m_lSubItemList.Count; i++)
            {
                int _t_index = _start + i;
                // Slots past the end of the table are hidden, so the last row may be only partly
                // filled.
                if (_t_index < CastleAppointDocTable.Count)
                {
                    _m_lSubItemList[i].showWnd();
                    _m_lSubItemList[i].RefreshItem(_t_index);
                    _m_iCount++;
                }
                else
                {
                    _m_lSubItemList[i].hideWnd();
                }
            }
            _refreshLock();
            return _m_iCount;
        }

        public void RefreshIcons()
        {
            // Only the slots filled by the last SetData are redrawn, each with its table index
            // _m_iStart + i.
            for (int i = 0; i < _m_iCount && i < _m_lSubItemList.Count; i++)
                _m_lSubItemList[i].RefreshIcon(_m_iStart + i);
            _refreshLock();
        }

        private void _refreshLock()
        {
            // A row holding no position leaves the lock as it was.
            if (_m_iCount <= 0)
                return;
            // Only the first position's castle level is checked, and it decides the lock for the
            // whole row.
            CastleAppointDoc _t_doc = CastleAppointDocTable.CastleAppointDocs(_m_iStart);
            bool _t_lock = !Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(_t_doc.CastleLevel, false);
            ALUGUICommon.setGameObjEnable(wnd.goLock, _t_lock);
            // The lock text is set only when the lock shows; while hidden, the label keeps its old
            // text.
            if (_t_lock)
                ALUGUICommon.setLabelTxt(wnd.txtLock, SLGLanguageSqlite.instance.getLanguage("Level", _t_doc.CastleLevel));
        }
    }
}

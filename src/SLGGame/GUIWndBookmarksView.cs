/*
 * Shows the bookmark list window with four filter toggles (all, common, friend, enemy) over a
 * reusable item grid. _onWndInitDone creates the grid and wires the close button and toggles,
 * after which showing the window loads the list. While the window is shown, it listens for
 * UPDATE_BOOKMARK and redraws the tab stored in curBookmarksType. Each refresh also rewrites the
 * limit label as the total bookmark count over BookMarksLimit.
 */
using GC2GS;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndBookmarksView : SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>
    {
        private GUIWndBookmarksViewGrid _m_wItemGrid;
        /// <summary>
        /// Remembers the selected tab so update messages redraw the same filter.
        /// </summary>
        public BookmarksType curBookmarksType;

        public GUIWndBookmarksView()
            : base(EALUIWndLayer.NORMAL)
        {
            curBookmarksType = BookmarksType.All;
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBookmarksView.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBookmarksView.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onShowWnd()
        {
            // Registered on show and removed in _onHideWnd, so a hidden window gets no bookmark
            // updates.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BOOKMARK, _onUpdateWnd);

            // Turning every toggle off first means the later togAll.isOn = true is a real change.
            // That change fires _onClickAll, which resets curBookmarksType to All.
            Clear();

            if (_m_wItemGrid != null)
            {
                _m_wItemGrid.SetItemList(Singleton<BookmarksMgr>.instance.GetBookmarksTypeList(BookmarksType.All));
                wnd.togAll.isOn = true;
            }
            // The count is always taken from the All list, whatever tab is shown. For example, 5
            // bookmarks with a limit of 20 reads "5/20".
            string limitText = Singleton<BookmarksMgr>.instance.GetBookmarksTypeList(BookmarksType.All)
                .Count + "/" + RefData.GeneralTable.Instance.BookMarksLimit;
            ALUGUICommon.setLabelTxt(wnd.txtLimitNum, limitText);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BOOKMARK, _onUpdateWnd);
        }

        protected override void _onReset()
        {
            if (_m_wItemGrid != null)
            {
                _m_wItemGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wItemGrid != null)
            {
                _m_wItemGrid.discard();
            }

            // Dropped after discard, so a later _onWndInitDone builds a new grid.
            _m_wItemGrid = null;

            Clear();
        }

        protected override void _onWndInitDone()
        {
            // Without the mono, no grid is made and no listeners are attached.
            if (wnd == null) return;

            if (wnd.itemGrid != null)
            {
                _m_wItemGrid = new GUIWndBookmarksViewGrid(wnd.itemGrid);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

            wnd.togAll.onValueChanged.AddListener(_onClickAll);
            wnd.togCommon.onValueChanged.AddListener(_onClickCommon);
            wnd.togFriend.onValueChanged.AddListener(_onClickFriend);
            wnd.togEnemy.onValueChanged.AddListener(_onClickEnemy);
        }

        public void OpenBookmarksViewWnd()
        {
            showWnd();
        }

        /// <summary>
        /// Toggle handlers ignore false values, so switching these off triggers no refresh.
        /// </summary>
        private void Clear()
        {
            wnd.togAll.isOn = false;
            wnd.togCommon.isOn = false;
            wnd.togFriend.isOn = false;
            wnd.togEnemy.isOn = false;
            ALUGUICommon.setLabelTxt(wnd.txtLimitNum, string.Empty);
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickAll(bool _value)
        {
            // Only the toggle turning on acts, so a tab switch refreshes once and not again for
            // the tab being turned off.
            if (_value == true)
            {
                // The toggle handlers use _m_wItemGrid without a null check, so they depend on
                // wnd.itemGrid having existed at init.
                _m_wItemGrid.moveToTop();
                curBookmarksType = BookmarksType.All;
                RefreshWnd(BookmarksType.All);
            }
        }

        private void _onClickCommon(bool _value)
        {
            if (_value == true)
            {
                _m_wItemGrid.moveToTop();
                curBookmarksType = BookmarksType.Common;
                RefreshWnd(BookmarksType.Common);
            }
        }

        private void _onClickFriend(bool _value)
        {
            if (_value == true)
            {
                _m_wItemGrid.moveToTop();
                curBookmarksType = BookmarksType.Friend;
                RefreshWnd(BookmarksType.Friend);
            }
        }

        private void _onClickEnemy(bool _value)
        {
            if (_value == true)
            {
                _m_wItemGrid.moveToTop();
                curBookmarksType = BookmarksType.Enemy;
                RefreshWnd(BookmarksType.Enemy);
            }
        }

        public void RefreshWnd(BookmarksType _type)
        {
            _m_wItemGrid.SetItemList(Singleton<BookmarksMgr>.instance.GetBookmarksTypeList(_type));
            string limitText = Singleton<BookmarksMgr>.instance.GetBookmarksTypeList(BookmarksType.All)
                .Count + "/" + RefData.GeneralTable.Instance.BookMarksLimit;
            ALUGUICommon.setLabelTxt(wnd.txtLimitNum, limitText);
        }

        /// <summary>
        /// The message payload is ignored; the whole current tab is re-fetched from BookmarksMgr.
        /// </summary>
        private void _onUpdateWnd(object _objs)
        {
            RefreshWnd(curBookmarksType);
        }
    }
}

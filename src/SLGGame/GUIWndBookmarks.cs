/*
 * Runs a window for creating or editing the bookmark at one map position. OpenBookmarksWnd stores
 * the bookmark info and entrance flag, then shows the window; the show hook clears the three type
 * toggles and fills the title, position label, name field and matching toggle from that info.
 * Toggle clicks write the chosen type into the same info object. Confirm copies the input text
 * into the name and sends an add or an update message, depending on whether BookmarksMgr already
 * lists the position, then hides the window. Hiding clears the input field.
 */
using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndBookmarks : SLGBasicUIWnd<GUIWndBookmarks, GUIMonoBookmarks>
    {
        // 当前书签列表里是否已经有这个书签
        private bool isExist;

        /// <summary>
        /// Picks the title (edit or create). For a position that is already listed, it also decides
        /// whether confirm sends the update at once or only after a confirmation dialog.
        /// </summary>
        private bool isEntranceView;

        /// <summary>
        /// One object shared by the toggle handlers, confirm and the show hook. OpenBookmarksWnd
        /// replaces it, and discard sets it to null.
        /// </summary>
        private GC2GS_BookmarkInfo info;

        public GUIWndBookmarks() : base(EALUIWndLayer.ADDITION)
        {
            info = new GC2GS_BookmarkInfo();
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoBookmarks.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoBookmarks.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirm);
            ALUGUICommon.combineBtnClick(wnd.togCommon.gameObject, _onClickCommonTog);
            ALUGUICommon.combineBtnClick(wnd.togFriend.gameObject, _onClickFriendTog);
            ALUGUICommon.combineBtnClick(wnd.togEnemy.gameObject, _onClickEnemyTog);
        }

        protected override void _onShowWnd()
        {
            // All three toggles are cleared first so that SetBookmarksData turns on only the one
            // matching the info type. For any other type value, all three stay off.
            wnd.togCommon.isOn = false;
            wnd.togFriend.isOn = false;
            wnd.togEnemy.isOn = false;

            // isExist is recomputed here on every show, so the limit check and the add-or-update
            // choice use the list as it was when the window opened.
            SetBookmarksData(info, isEntranceView);
        }

        protected override void _onHideWnd()
        {
            // The field is emptied on hide; the next show refills it from the info name.
            wnd.inputField.text = string.Empty;
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (info != null)
            {
                info = null;
            }
        }

        private void _onClickClose(GameObject _go)
        {
            instance.hideWnd();
        }

        private void _onClickEdit(GameObject _go)
        {
        }

        private void _onClickCommonTog(GameObject _go)
        {
            info.setType((int)BookmarksType.Common);
        }

        private void _onClickFriendTog(GameObject _go)
        {
            info.setType((int)BookmarksType.Friend);
        }

        private void _onClickEnemyTog(GameObject _go)
        {
            info.setType((int)BookmarksType.Enemy);
        }

        private void _onClickConfirm(GameObject _go)
        {
            // The count covers bookmarks of every type, and the limit comes from the general
            // table.
            var bookmarkCount = Singleton<BookmarksMgr>.instance.GetBookmarksTypeList(BookmarksType.All).Count;
            General general = GeneralTable.Instance;
            // Checked only for a new position, so at the limit no add is sent but updates still are.
            if (!isExist && bookmarkCount >= general.BookMarksLimit)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BookmarksLimit"));
                return;
            }

            // The name is set before either branch, so the delayed dialog callback also sends the
            // edited name.
            info.setName(wnd.inputField.text);
            if (isExist)
            {
                // From the entrance view, an existing position is updated without asking.
                if (isEntranceView)
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_009_003_BookmarkUpdate.make_009_003_BookmarkUpdate(info));
                else
                {
                    GUIWndGeneralConfirm.instance.OpenShowInfoWnd(string.Format(SLGLanguageSqlite.instance.GetLanguage("BookmarksExisted"), info.getName()), () =>
                    {
                        // The id is looked up by position so that the update targets the bookmark
                        // already stored there.
                        info.setBId(Singleton<BookmarksMgr>.instance.GetBid(info.getPos()));
                        WCGGSClientListener.instance.sendMesByLog(GCWriter_009_003_BookmarkUpdate.make_009_003_BookmarkUpdate(info));
                    }, null, true);
                }
            }
            else
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_009_002_BookmarkAdd.make_009_002_BookmarkAdd(info));
            }
            GUIWndBookmarks.instance.hideWnd();
        }

        /// <summary>
        /// Both fields must be set before showWnd, because the show hook reads them.
        /// </summary>
        public void OpenBookmarksWnd(GC2GS_BookmarkInfo _info, bool _isEntranceView)
        {
            info = _info;
            isEntranceView = _isEntranceView;
            showWnd();
        }

        private void SetBookmarksData(GC2GS_BookmarkInfo _info, bool _isEntranceView)
        {
            // A null info leaves every label and toggle as it was before.
            if (_info == null) return;

            info = _info;
            isExist = Singleton<BookmarksMgr>.instance.IsBookmarksList(info.getPos());
            isEntranceView = _isEntranceView;
            ALUGUICommon.setLabelTxt(wnd.title, isEntranceView ? SLGLanguageSqlite.instance.GetLanguage("BookmarkEdit") : SLGLanguageSqlite.instance.GetLanguage("BookmarkCreate"));

            // With showServer on, server 3 at x 120, y 45 shows "K:3, X:120, Y:45"; with it off,
            // it shows "X:120, Y:45".
            string serId = Singleton<SettingMgr>.instance.showServer ? "K:" + _info.getPos().getServerId() + ", " : string.Empty;
            string showString = serId + "X:" + _info.getPos().getX() + ", Y:" + _info.getPos().getY();
            ALUGUICommon.setLabelTxt(wnd.txtPos, showString);

            wnd.inputField.text = _info.getName();

            switch ((BookmarksType)_info.getType())
            {
                case BookmarksType.Common:
                    wnd.togCommon.isOn = true;
                    break;

                case BookmarksType.Friend:
                    wnd.togFriend.isOn = true;
                    break;

                case BookmarksType.Enemy:
                    wnd.togEnemy.isOn = true;
                    break;
            }
        }
    }
}

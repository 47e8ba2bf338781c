/*
 * Drives one bookmark row: its type icon, name, coordinates, and edit, delete, go-to and share
 * buttons. The grid calls SetItemData, which stores the bookmark in itemData. Every button handler
 * then reads itemData, so clicks rely on SetItemData having run with a non-null bookmark. Reset
 * releases only the icon texture, while discard tears down the icon wrapper itself.
 */
using GC2GS;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndBookmarksViewObj : _ATALUGUIBasicGridItemWnd<GUIMonoBookmarksViewObj>
    {
        private WCGGuiWndSprite _m_wIcon;
        private GC2GS_BookmarkInfo itemData;

        public GUIWndBookmarksViewObj(GUIMonoBookmarksViewObj _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            // The icon is optional; without it, rows still show text but no type icon.
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            // The buttons are bound once here; the handlers read itemData at click time, so a
            // reused row acts on whatever bookmark was set last.
            ALUGUICommon.combineBtnClick(wnd.btnEdit, _onClickEdit);
            ALUGUICommon.combineBtnClick(wnd.btnDel, _onClickDel);
            ALUGUICommon.combineBtnClick(wnd.btnGo, _onClickGoto);
            ALUGUICommon.combineBtnClick(wnd.btnShare, _onClickShare);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                // Only the texture is dropped, so the wrapper can take a new one when the row is
                // filled again.
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {

            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }

            _m_wIcon = null;
        }

        private void _onClickEdit(GameObject _go)
        {
            // Reopens the bookmark editor with this row's data; the true argument is passed
            // through unchanged.
            SLGBasicUIWnd<GUIWndBookmarks, GUIMonoBookmarks>.instance.OpenBookmarksWnd(itemData, true);
        }

        private void _onClickDel(GameObject _go)
        {
            // Sends the delete request with the bookmark's id. The row itself is not changed here.
            WCGGSClientListener.instance.sendMesByLog(
                GCWriter_009_004_BookmarkDelete.make_009_004_BookmarkDelete(itemData.getBId()));
        }

        private void _onClickGoto(GameObject _go)
        {
            // The list window is hidden before the map moves to the bookmark's coordinates.
            SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.hideWnd(null);
            Vector2 gotoPos = new Vector2(itemData.getPos().getX(), itemData.getPos().getY());
            Singleton<WorldMapMgr>.instance.GoToCoordinate(gotoPos, true, true, false, 1);
        }

        private void _onClickShare(GameObject _go)
        {
            Vector2 pos = new Vector2(itemData.getPos().getX(), itemData.getPos().getY());
            SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.OpenWnd(pos);
        }

        public void SetItemData(GC2GS_BookmarkInfo _data)
        {
            // A null entry is skipped and leaves the row showing its previous bookmark.
            if (_data == null)
            {
                return;
            }

            itemData = _data;

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                // Types without a case, such as All, leave whatever texture the icon had before.
                switch ((BookmarksType)_data.getType())
                {
                    case BookmarksType.Common:
                        _m_wIcon.setTexture(RefData.GeneralTable.Instance.BookMarksIconCommon.Value.MainId,
                            RefData.GeneralTable.Instance.BookMarksIconCommon.Value.SubId);
                        break;
                    case BookmarksType.Friend:
                        _m_wIcon.setTexture(RefData.GeneralTable.Instance.BookMarksIconFriend.Value.MainId,
                            RefData.GeneralTable.Instance.BookMarksIconFriend.Value.SubId);
                        break;
                    case BookmarksType.Enemy:
                        _m_wIcon.setTexture(RefData.GeneralTable.Instance.BookMarksIconEnemy.Value.MainId,
                            RefData.GeneralTable.Instance.BookMarksIconEnemy.Value.SubId);
                        break;

                }
            }

            ALUGUICommon.setLabelTxt(wnd.txtName, _data.getName());
            // The position is shown as "x,y", for example "120,45".
            ALUGUICommon.setLabelTxt(wnd.txtPosition, _data.getPos().getX() + "," + _data.getPos().getY());
        }
    }
 }

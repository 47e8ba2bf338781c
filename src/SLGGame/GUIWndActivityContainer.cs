/*
 * Keeps a growable pool of GUIWndActivityItem windows inside one container and binds them by
 * position to a list of ActivityGroup entries. SetItemList creates item windows only when the pool
 * is too small, reuses existing ones and hides any left over. Discarding the container discards
 * every pooled window and drops the pool.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndActivityContainer :
        _ATALUGUISubWndBasicContainer<GUIMonoActivityItem, GUIMonoActivityContainer, GUIWndActivityItem>
    {
        /// <summary>
        /// Pool of created item windows, indexed like the data list; created in _onWndInitDone and
        /// set to null on discard.
        /// </summary>
        private List<GUIWndActivityItem> _m_lItemWndList;

        public GUIWndActivityContainer(GUIMonoActivityContainer _containerMono)
            : base(_containerMono)
        {
        }

        public List<GUIWndActivityItem> ItemWndList
        {
            get
            {
                return _m_lItemWndList;
            }
        }

        protected override GUIWndActivityItem _createItemWnd(GUIMonoActivityItem _itemMono)
        {
            return new GUIWndActivityItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndActivityItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_lItemWndList)
            {
                for (var i = 0; i < _m_lItemWndList.Count; i++)
                {
                    _m_lItemWndList[i].discard();
                }
                _m_lItemWndList.Clear();
                _m_lItemWndList = null;
            }
        }

        /// <summary>
        /// Null input leaves the current windows unchanged. Example: with five activities and three
        /// pooled windows, windows 3 and 4 are created, and all five get data and are shown. A
        /// later call with two activities updates windows 0 and 1 and hides windows 2 to 4.
        /// </summary>
        public void SetItemList(List<ActivityGroup> _itemInfoList)
        {
            if (null == _itemInfoList)
            {
                return;
            }

            GUIWndActivityItem wnd = null;

            for (var i = 0; i < _itemInfoList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    wnd = addItemWnd();

                    // If no item window could be created, this entry gets no window and the loop
                    // moves on.
                    if (wnd == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(wnd);
                }
                wnd = _m_lItemWndList[i];
                wnd.SetData(_itemInfoList[i]);
                wnd.showWnd();
            }

            for (var i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }

        }

    }
}

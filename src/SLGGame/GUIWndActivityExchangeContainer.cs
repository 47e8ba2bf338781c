/*
 * Pools GUIWndActivityExchangeItem windows for an exchange list and binds each
 * ActivityExchangeListDoc to the window at the same position, together with a times value and its
 * index. SetInfoChange then refreshes the live parts of each bound window (owned counts, remaining
 * exchanges, button state) without rebinding the data.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndActivityExchangeContainer
        : _ATALUGUISubWndBasicContainer<GUIMonoActivityExchangeItem, GUIMonoActivityExchangeContainer,
            GUIWndActivityExchangeItem>
    {
        private List<GUIWndActivityExchangeItem> _m_lItemWndList;
        /// <summary>
        /// The last list passed to SetItemList. SetInfoChange walks its length, so SetItemList must
        /// have run first.
        /// </summary>
        private List<ActivityExchangeListDoc> itemInfoList;

        public GUIWndActivityExchangeContainer(GUIMonoActivityExchangeContainer _containerMono)
            : base(_containerMono)
        {
        }

        protected override GUIWndActivityExchangeItem _createItemWnd(GUIMonoActivityExchangeItem _itemMono)
        {
            return new GUIWndActivityExchangeItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndActivityExchangeItem>();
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
        }

        /// <summary>
        /// _timesList is read at the same positions as _itemInfoList, so it needs at least as many
        /// entries. Windows beyond the data count are hidden, not discarded.
        /// </summary>
        public void SetItemList(List<ActivityExchangeListDoc> _itemInfoList, List<int> _timesList)
        {
            if (null == _itemInfoList)
            {
                return;
            }
            itemInfoList = _itemInfoList;
            GUIWndActivityExchangeItem wnd = null;
            for (var i = 0; i < _itemInfoList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    wnd = addItemWnd();

                    if (wnd == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(wnd);
                }
                wnd = _m_lItemWndList[i];
                // The position i becomes the item's index, which the item later sends to the
                // server and uses to read ActivityMgr's exchanged-times list.
                wnd.SetData(_itemInfoList[i], _timesList[i], i);
                wnd.showWnd();
            }
            for (var i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        public void SetInfoChange()
        {
            for (var i = 0; i < itemInfoList.Count; i++)
            {
                _m_lItemWndList[i].SetItemDynamic();
            }
        }
    }
}

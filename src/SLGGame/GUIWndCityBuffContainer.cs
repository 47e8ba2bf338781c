/*
 * Shows a list of city buff entries by reusing one item window per entry. SetItemList fills and
 * shows a window for each info, creates windows only when the list outgrows the ones it already
 * has, and hides the rest. The window list is built in _onWndInitDone, so SetItemList must run
 * after init.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndCityBuffContainer : _ATALUGUISubWndBasicContainer<GUIMonoCityBuffItem, GUIMonoCityBuffContainer, GUIWndCityBuffItem>
    {
        /// <summary>
        /// Grows but never shrinks; windows past the current entry count stay here hidden for
        /// reuse.
        /// </summary>
        List<GUIWndCityBuffItem> _m_lItemWndList = null;
        public GUIWndCityBuffContainer(GUIMonoCityBuffContainer _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndCityBuffItem _createItemWnd(GUIMonoCityBuffItem _itemMono)
        {
            return new GUIWndCityBuffItem(_itemMono);
        }


        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndCityBuffItem>();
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

        public void SetItemList(List<CityBuffInfo> _itemInfoList)
        {
            // A null list returns at once, leaving the windows as they were.
            if (_itemInfoList == null)
                return;
            GUIWndCityBuffItem itemWnd = null;
            for (int i = 0; i < _itemInfoList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    // A null result leaves the window list unchanged for this entry.
                    itemWnd = addItemWnd();
                    if (itemWnd == null)
                        continue;
                    _m_lItemWndList.Add(itemWnd);
                }
                itemWnd = _m_lItemWndList[i];
                itemWnd.SetData(_itemInfoList[i]);
                itemWnd.showWnd();
            }

            // E.g. with 5 windows and 3 infos, windows 0 to 2 get data and 3 and 4 are hidden.
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }

        }




    }
}

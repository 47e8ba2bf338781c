/*
 * Holds one GUIWndHaloItem per HaloDocTable entry. The items are created through the base
 * container's addItemWnd on the first InitializeList call and reinitialized in place on later
 * calls. The item at position i shows halo id i + 1, and each item is given the caller's halo list
 * to compare against.
 */
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTeamHaloGrid : _ATALUGUISubWndBasicContainer<GUIMonoHaloItem, GUIMonoTeamHaloGrid, GUIWndHaloItem>
    {

        private List<GUIWndHaloItem> _m_ItemList;

        public GUIWndTeamHaloGrid(GUIMonoTeamHaloGrid _containerMono)
            : base(_containerMono)
        {
        }

        protected override GUIWndHaloItem _createItemWnd(GUIMonoHaloItem _itemMono)
        {
            GUIWndHaloItem _item = new GUIWndHaloItem(_itemMono);
            return _item;
        }

        protected override void _onWndInitDone()
        {
            // The item list exists only between init and discard. InitializeList depends on it
            // being non-null.
            _m_ItemList = new List<GUIWndHaloItem>();
        }

        protected override void _onDiscard()
        {
            _m_ItemList = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }


        public void InitializeList(List<int> _haloList)
        {
            // An empty list means this is the first call: items are created and filled. Any later
            // call only refills the existing items with the new halo list.
            if(_m_ItemList.Count == 0)
            {
                for (int i = 0; i < HaloDocTable.Count; i++)
                {
                    var _item = addItemWnd();
                    if(_item == null)
                    {
                        // If addItemWnd gives no item, that halo is skipped and not added to
                        // _m_ItemList.
                        continue;
                    }
                    var doc = HaloDocTable.HaloDocsByKey(i + 1);
                    _item.InitializeInfo(doc, _haloList, true);
                    _m_ItemList.Add(_item);
                }
            }
            else
            {
                for (int i = 0; i < _m_ItemList.Count; i++)
                {
                    // Position i maps back to halo id i + 1, the same mapping used when the items
                    // were created.
                    var doc = HaloDocTable.HaloDocsByKey(i + 1);
                    _m_ItemList[i].InitializeInfo(doc, _haloList, true);
                }
            }
        }

    }
}

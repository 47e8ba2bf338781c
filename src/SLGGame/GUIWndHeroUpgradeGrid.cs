/*
 * Keeps a reusable pool of hero-upgrade item windows and binds one pooled window to each
 * GC2GS_ActorExp entry. SetItemList creates extra windows through addItemWnd only when the list is
 * longer than the pool, then hides any windows left over.
 */
using UnityEngine;
using System.Collections.Generic;
using GC2GS;
using System;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndHeroUpgradeGrid : _ATALUGUISubWndBasicContainer<GUIMonoHeroUpgradeItem, GUIMonoHeroUpgradeGrid, GUIWndHeroUpgradeItem >
    {
        private List<GUIWndHeroUpgradeItem> _m_lItemWndList;

        public GUIWndHeroUpgradeGrid(GUIMonoHeroUpgradeGrid _containerMono) : base(_containerMono) { }

        protected override GUIWndHeroUpgradeItem _createItemWnd(GUIMonoHeroUpgradeItem _itemMono)
        {
            return new GUIWndHeroUpgradeItem(_itemMono);
        }

        protected override void _onHideWnd()
        {
            
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        protected override void _onWndInitDone()
        {
            if (wnd == null)
            {
                return;
            }

            // The pool is created only when the container's mono exists.
            _m_lItemWndList = new List<GUIWndHeroUpgradeItem>();
        }

        public void SetItemList(List<GC2GS_ActorExp> _actorExpList)
        {
            GUIWndHeroUpgradeItem itemWnd = null;

            for (int index = 0; index < _actorExpList.Count; index++)
            {
                // A new window is created only when index goes past the current pool size; windows
                // already in the pool are reused.
                if (index >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();

                    if (itemWnd == null)
                    {
                        // If creation returns null, this entry is skipped and no window is added.
                        continue;
                    }

                    _m_lItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lItemWndList[index];

                itemWnd.SetItemData(_actorExpList[index]);
                
                itemWnd.showWnd();
            }

            // Hides leftover pooled windows. For example, with 5 pooled windows and 3 entries,
            // windows 3 and 4 are hidden.
            for (int index = _actorExpList.Count; index < _m_lItemWndList.Count; index++)
            {
                _m_lItemWndList[index].hideWnd();
            }
        }
    }
}

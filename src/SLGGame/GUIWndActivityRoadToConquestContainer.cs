/*
 * Fills a reusable pool of road-to-conquest item windows from a list of tasks. SetItemList walks
 * the task list by index, creates a new item window through addItemWnd only when the pool is too
 * short, gives each item its task and shows it. Windows past the end of the list are hidden rather
 * than removed, so they can be used again on a later call. The pool is created in _onWndInitDone,
 * so SetItemList must not be called before init finishes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndActivityRoadToConquestContainer : _ATALUGUISubWndBasicContainer<GUIMonoActivityRoadToConquestItem, GUIMonoActivityRoadToConquestContainer,
        GUIWndActivityRoadToConquestItem>
    {
        /// <summary>
        /// This list only grows; its entries line up by index with the last task list passed in.
        /// </summary>
        List<GUIWndActivityRoadToConquestItem> _m_lItemWndList;

        public GUIWndActivityRoadToConquestContainer(GUIMonoActivityRoadToConquestContainer _containerMono)
            : base(_containerMono)
        {}

        protected override GUIWndActivityRoadToConquestItem _createItemWnd(GUIMonoActivityRoadToConquestItem _itemMono)
        {
            // Builds the item wrapper around a given item mono.
            return new GUIWndActivityRoadToConquestItem(_itemMono);
        }

        #region _AALUGUIBasicWnd

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndActivityRoadToConquestItem>();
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

        public void SetItemList(List<Task> _itemInfoList)
        {
            if (_itemInfoList == null)
            {
                // A null list leaves every current item as it was, shown or hidden.
                return;
            }

            GUIWndActivityRoadToConquestItem m_Item = null;

            for (int i = 0; i < _itemInfoList.Count; i++)
            {
                // With 3 pooled windows and 5 tasks, indexes 3 and 4 create new windows; with 2
                // tasks, window 2 is hidden by the loop below.
                if (i >= _m_lItemWndList.Count)
                {
                    m_Item = addItemWnd();
                    if (m_Item == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(m_Item);
                }
                m_Item = _m_lItemWndList[i];
                m_Item.SetData(_itemInfoList[i]);

                m_Item.showWnd();
            }

            //隐藏multi里没用到的
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        #endregion _AALUGUIBasicWnd
    }
}

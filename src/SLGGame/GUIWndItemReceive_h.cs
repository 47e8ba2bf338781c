/*
 * Public side of the receipt window. refreshWnd picks the single or multiple grid by reward count,
 * fills it, hides the other grid and stores the close callback. The close button leaves the scene,
 * runs the callback and then clears it.
 */
using GC2GS;
using UnityEngine;
using System.Collections.Generic;
using XLua;
using System;

namespace SLGGame
{
    public partial class GUIWndItemReceive
    {
        /// <summary>
        /// Up to this many rewards use the single grid. Example: 6 rewards use the single grid and
        /// 7 use the multiple grid.
        /// </summary>
        private const int Sigle_Max_Item = 6;

        private Action onCloseCallback;
        

        #region Wnd Function

        /// <summary>
        /// Replaces the stored callback even when _onCloseCallBack is null, unlike
        /// SetCloseCallBack.
        /// </summary>
        public void refreshWnd(List<ItemReward> _itemList, Action _onCloseCallBack)
        {
            onCloseCallback = _onCloseCallBack;

            if (_itemList.Count > Sigle_Max_Item)
            {
                if(_m_wRewardGridMultiple != null)
                {
                    _m_wRewardGridMultiple.showWnd();
                    _m_wRewardGridMultiple.SetItemList(_itemList, true, true);
                }

                if(_m_wRewardGridSingle != null)
                {
                    _m_wRewardGridSingle.hideWnd();
                }
            }
            else
            {
                if(_m_wRewardGridMultiple != null)
                {
                    _m_wRewardGridMultiple.hideWnd();
                }

                if(_m_wRewardGridSingle != null)
                {
                    _m_wRewardGridSingle.showWnd();
                    _m_wRewardGridSingle.SetItemList(_itemList, true, true);
                }
            }
        }

        /// <summary>
        /// A null argument is ignored, so the existing callback is kept.
        /// </summary>
        public void SetCloseCallBack(Action _onCloseCallBack)
        {
            if(_onCloseCallBack == null)
            {
                return;
            }
            onCloseCallback = _onCloseCallBack;
        }

        #endregion

        #region UI Function
        private void _onClickCloseBtn(GameObject _go)
        {
            GUIAddSceneItemReceive.instance.quitScene();
            if (onCloseCallback != null)
            {
                onCloseCallback();
            }
            // Clearing it means the callback fires at most once per refresh or set.
            onCloseCallback = null;
        }
        #endregion

        #region Wnd Data

        private GUIWndItemReceiveGrid _m_wRewardGridSingle;
        private GUIWndItemReceiveGrid _m_wRewardGridMultiple;

        #endregion
    }
}

/*
 * Lays out guild member rows inside a container grid, making a GuiWndGuildInternalMemberItem for
 * each row. The two SetItemList overloads take members from a dictionary keyed by long or from a
 * list, fill pooled row windows in order, and hide any rows left over. Only the list overload
 * chooses between the basic and the extended row view.
 */
using GarvaFen;
using UnityEngine;
using System;

using GC2GS;

using System.Collections.Generic;
using UT = UnityEngine;
using UU = UnityEngine.UI;

namespace SLGGame
{
	// # class GUIWndGuildInternalMemberGrid
	public class GUIWndGuildInternalMemberGrid : _ATALUGUISubWndBasicContainer<GUIMonoGuildMemberItem, GUIMonoGuildInternalMemberGrid, GuiWndGuildInternalMemberItem>
	{
        public GUIWndGuildInternalMemberGrid(GUIMonoGuildInternalMemberGrid _gridMono) : base(_gridMono)
        {
        }

        /// <summary>
        /// Each item mono in this grid is wrapped in the internal member item type, so rows get its
        /// member-specific setup and view-info button.
        /// </summary>
        protected override GuiWndGuildInternalMemberItem _createItemWnd(GUIMonoGuildMemberItem _itemMono)
        {
            return new GuiWndGuildInternalMemberItem(_itemMono);     // DO_NOT_CHECKDOWN
        }

        /// <summary>
        /// The pool must exist before either SetItemList runs, so init has to come first.
        /// </summary>
        protected override void _onWndInitDone()
		{
            _m_lItemWndList = new List<GuiWndGuildInternalMemberItem>();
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
        /// A null dictionary leaves the rows untouched. Because no flag is passed, the item's
        /// default applies and rows show the basic view.
        /// </summary>
        public void SetItemList(Dictionary<long, GuildMemberInfo> _itemInfoList)
        {
            if (null == _itemInfoList)
            {
                return;
            }

            GuiWndGuildInternalMemberItem itemWnd = null;
            int index = 0;
            foreach (var keyPair in _itemInfoList)
            {
                if (index >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();
                    if (null == itemWnd)
                    {
                        continue;
                    }

                    _m_lItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lItemWndList[index];
                itemWnd.SetMemberInfo(keyPair.Value);
                itemWnd.showWnd();
                index++;
            }

            // With 3 members and 5 pooled rows, rows 3 and 4 are hidden, while rows 0 to 2 were
            // filled above.
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++) 
            { _m_lItemWndList[i].hideWnd();}
        }

        /// <summary>
        /// _isBasic is applied to every row, switching all of them between the basic and the
        /// extended layout at once.
        /// </summary>
        public void SetItemList(List<GuildMemberInfo> _itemInfoList,bool _isBasic)
        {
            if (null == _itemInfoList)
            {
                return;
            }

            GuiWndGuildInternalMemberItem itemWnd = null;
            int index = 0;
            foreach (var info in _itemInfoList)
            {
                if (index >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();
                    if (null == itemWnd)
                    {
                        continue;
                    }

                    _m_lItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lItemWndList[index];
                itemWnd.SetMemberInfo(info, _isBasic);
                itemWnd.showWnd();
                index++;
            }

            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            { _m_lItemWndList[i].hideWnd(); }
        }


        List<GuiWndGuildInternalMemberItem> _m_lItemWndList;
	} // end class GUIWndGuildInternalMemberGrid
} // end namespace SLGGame

/*
 * Builds the selectable items of the guild flag picker from GeneralTable's frame, color and icon
 * lists, and keeps every created item in guildFlagList. Each Refresh method adds one item per
 * table entry, sets its main and sub id, puts it in the container's tgGroup and attaches the
 * caller's callback. It then selects that row's first entry. RandomCombine picks one item at
 * random across the whole list.
 */
using GarvaFen;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndGuildFlagContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildFlagContainerItem, GUIMonoGuildFlagContainer, GUIWndGuildFlagContainerItem>
	{
		/// <summary>
		/// Holds the items of all three rows in the order the Refresh methods are called. It is
		/// created in _onWndInitDone, so the Refresh methods depend on init having run.
		/// </summary>
		private List<GUIWndGuildFlagContainerItem> guildFlagList;

		public GUIWndGuildFlagContainer(GUIMonoGuildFlagContainer _gridMono)
			: base(_gridMono)
		{
		}

		protected override GUIWndGuildFlagContainerItem _createItemWnd(GUIMonoGuildFlagContainerItem _itemMono)
		{
			return new GUIWndGuildFlagContainerItem(_itemMono);
		}

		protected override void _onWndInitDone()
		{
			if (!(null == wnd))
			{
				guildFlagList = new List<GUIWndGuildFlagContainerItem>();
			}
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (guildFlagList != null)
			{
				guildFlagList.Clear();
			}
		}

		/// <summary>
		/// Discard destroys each item before clearing the list, whereas _onReset only clears the
		/// references.
		/// </summary>
		protected override void _onDiscard()
		{
			int i;
			if (guildFlagList != null)
			{
				for (i = 0; i < guildFlagList.Count; i++)
				{
					guildFlagList[i].discard();
				}
				guildFlagList.Clear();
			}
			guildFlagList = null;
		}

		public void RefreshItemFrame(Action<int, int> _action)
		{
			for (int i = 0; i < GeneralTable.Instance.GuildFlagFrameLength; i++)
			{
				GUIWndGuildFlagContainerItem containerItem = addItemWnd();
				int mainID = GeneralTable.Instance.GuildFlagFrame(i).Value.MainId;
				int subID = GeneralTable.Instance.GuildFlagFrame(i).Value.SubId;
				containerItem.SetGuildFlagIcon(mainID, subID);
				// Items from all three rows share the same wnd.tgGroup.
				containerItem.SetTgGroup(wnd.tgGroup);
				// The callback is added with +=, and calling a Refresh method again adds a new set
				// of items instead of replacing the old ones.
				containerItem._m_dClickItemDelegate += _action;
				// Only the first entry of each row gets RefreshSelect.
				if (i == 0)
				{
					containerItem.RefreshSelect();
				}
				guildFlagList.Add(containerItem);
			}
		}

		public void RefreshItemColor(Action<int, int> _action)
		{
			for (int i = 0; i < GeneralTable.Instance.GuildFlagColorLength; i++)
			{
				GUIWndGuildFlagContainerItem containerItem = addItemWnd();
				int mainID = GeneralTable.Instance.GuildFlagColor(i).Value.MainId;
				int subID = GeneralTable.Instance.GuildFlagColor(i).Value.SubId;
				containerItem.SetGuildFlagIcon(mainID, subID);
				containerItem.SetTgGroup(wnd.tgGroup);
				containerItem._m_dClickItemDelegate += _action;
				if (i == 0)
				{
					containerItem.RefreshSelect();
				}
				guildFlagList.Add(containerItem);
			}
		}

		public void RefreshItemIcon(Action<int, int> _action)
		{
			for (int i = 0; i < GeneralTable.Instance.GuildFlagIconLength; i++)
			{
				GUIWndGuildFlagContainerItem containerItem = addItemWnd();
				int mainID = GeneralTable.Instance.GuildFlagIcon(i).Value.MainId;
				int subID = GeneralTable.Instance.GuildFlagIcon(i).Value.SubId;
				containerItem.SetGuildFlagIcon(mainID, subID);
				containerItem.SetTgGroup(wnd.tgGroup);
				containerItem._m_dClickItemDelegate += _action;
				if (i == 0)
				{
					containerItem.RefreshSelect();
				}
				guildFlagList.Add(containerItem);
			}
		}

		public void RandomCombine()
		{
			// The int overload of Random.Range excludes the maximum, giving an index from 0 to
			// Count-1. For example, 4 frames, 6 colors and 5 icons make 15 items, and one of them
			// is selected. An empty list makes the index access throw.
			int index = UnityEngine.Random.Range(0, guildFlagList.Count);
			guildFlagList[index].RefreshSelect();
		}
	}
}

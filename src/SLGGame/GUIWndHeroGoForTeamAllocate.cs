/*
 * Wraps a grid item that holds two hero slots, and in its constructor builds a team-allocation
 * item window over the mono of each slot.
 */
using System;
using UnityEngine;
using GarvaFen;
using Random = UnityEngine.Random;
namespace SLGGame
{
	public class GUIWndHeroGoForTeamAllocate : _ATALUGUIBasicGridItemWnd<GUIMonoHeroGoForTeamAllocate>
	{
		private GUIWndTeamAllocateItem gUIWndTeamAllocateItem1;
		private GUIWndTeamAllocateItem gUIWndTeamAllocateItem2;

		public GUIWndHeroGoForTeamAllocate(GUIMonoHeroGoForTeamAllocate _wnd)
		: base(_wnd)
		{
			// The child windows are built during construction, so wnd must already reference both
			// slot monos when the base constructor returns.
			gUIWndTeamAllocateItem1 = new GUIWndTeamAllocateItem(wnd.gUIMonoTeamAllocateItemHero1);
			gUIWndTeamAllocateItem2 = new GUIWndTeamAllocateItem(wnd.gUIMonoTeamAllocateItemHero2);
		}

		protected override void _onWndInitDone()
		{

		}

		protected override void _onShowWnd()
		{

		}

		protected override void _onHideWnd()
		{

		}

		protected override void _onDiscard()
		{

		}

		protected override void _onReset()
		{

		}

		public void SetItemSoliderNum(int _solider1, int _solider2)
		{
		}

		public void SetItemInfo(BattleTeamInfo _teamInfo , TeamAllocateGroup _heroInfo)
		{

		}
	}

}

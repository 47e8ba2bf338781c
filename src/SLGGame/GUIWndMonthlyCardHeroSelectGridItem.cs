/*
 * One grid cell shows a hero's head icon and quality frame. The grid creates it through
 * _createItemWnd. _onWndInitDone builds the sprite wrappers and the click handler. SetItemInfo
 * runs on each refresh to load textures and keep the grid's shared selection marker consistent,
 * and a click forwards to the parent's SelectActor. Hiding or discarding clears the parent link,
 * so a click after that does nothing.
 */
using SLGGame.RefData;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndMonthlyCardHeroSelectGridItem : GarvaFen._ATALUGUIBasicGridItemWnd<GUIMonoMonthlyCardHeroSelectGridItem>
	{
		private WCGGuiWndSprite headIcon;
		private WCGGuiWndSprite headQuality;
		
		private GUIWndMonthlyCardHeroSelectGrid parent;
		private int actorId;
		
		public GUIWndMonthlyCardHeroSelectGridItem (GUIMonoMonthlyCardHeroSelectGridItem _wnd) : base (_wnd)
		{
		}

		protected override void _onDiscard ()
		{
			if (headIcon != null)
			{
				headIcon.discard();
			}
			
			headIcon = null;
			
			if (headQuality != null)
			{
				headQuality.discard();
				headQuality = null;
			}
			
			parent = null;
		}

		protected override void _onHideWnd ()
		{
			parent = null;
		}

		protected override void _onReset ()
		{
			// Reset frees only the textures and keeps the wrappers for reuse, while _onDiscard
			// discards the wrappers themselves.
			if (headIcon != null)
			{
				headIcon.discardTexture();
			}
			
			if (headQuality != null)
			{
				headQuality.discardTexture();
			}
		}

		protected override void _onShowWnd ()
		{
		}

		protected override void _onWndInitDone ()
		{
			if (null == wnd)
				return;
			
			headIcon = new WCGGuiWndSprite(wnd.iconImg);
			headQuality = new WCGGuiWndSprite (wnd.qualityImg);
			GarvaFen.ALUGUICommon.combineBtnClick (wnd.gameObject, _onClickSelBtn);
		}
		
		public void SetItemInfo(int _actorId, GUIWndMonthlyCardHeroSelectGrid _parent)
		{
			parent = _parent;
			
			var _actorRef = ActorTable.ActorsByKey(_actorId);
			
			// A recycled cell that held the selected hero but now shows another one hides the
			// marker, because the marker is parented to this cell; for example, going from
			// selected 101 to 205 hides it.
			if (actorId != 0 && actorId == parent.selectActorId && _actorId != actorId)
			{
				parent.SetSelectGoActive(false);
			}
			actorId = _actorId;
			headIcon.setTexture(_actorRef.Icon.Value.MainId,_actorRef.Icon.Value.SubId);

			// The quality frame comes from the item table entry sharing the actor's id, mapped to
			// a fragment texture by its quality.
			var _itemRef = ItemTable.ItemsByKey(_actorId);
			headQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFragmentTexture(_itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFragmentTexture(_itemRef.Quality).SubId);
			
			// When the selected hero lands in this cell, the marker is reattached here.
			if (_actorId == parent.selectActorId)
			{
				parent.SelectActor(wnd.transform, actorId);
			}
		}
		
		private void _onClickSelBtn(GameObject go)
		{
			// The parent is null after hide or discard, so a stray click is ignored.
			if (parent != null)
			{
				parent.SelectActor(wnd.transform, actorId);
			}
		}
	}
}

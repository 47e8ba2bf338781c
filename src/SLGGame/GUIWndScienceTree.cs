/*
 * Provides the science-tree windows: an abstract base, plus eight subclasses that differ only in
 * which named object they load from the shared GUIMonoScienceTree asset. When the view finishes
 * loading, the base wraps each item view in a GUIWndScienceitem and hooks the close button. On
 * every show it shows and initializes each wrapper, passing currentWnd, and on discard it discards
 * and drops them. SetLockDesc toggles a lock overlay and its text; GUIWndSubScience calls it right
 * after showing a tree.
 */
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// Each subclass passes itself as M, so the base is typed to that concrete window.
	/// </summary>
	public abstract class GUIWndScienceTree<M> : SLGBasicUIWnd<M, GUIMonoScienceTree>
		where M : _AALBasicLoadObj, IUIController, new()
	{
		public SLGBasicUIWnd<M, GUIMonoScienceTree> currentWnd;

		public GUIWndScienceTree()
			:base(EALUIWndLayer.NORMAL)
		{
			
		}

		List<GUIWndScienceitem> winItemList = new List<GUIWndScienceitem>();

		protected override void _onWndInitDone()
		{
			// With no loaded view nothing is wrapped and the close button stays unhooked, so later
			// shows find an empty list and do nothing.
			if (null == wnd)
			{
				return;
			}
			for (int i = 0; i < this.wnd.monoItemlist.Count; i++)
			{
				GUIWndScienceitem winKnight = new GUIWndScienceitem(this.wnd.monoItemlist[i]);
				this.winItemList.Add(winKnight);

			}
			ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
		}
		protected override void _onShowWnd()
		{
			// InitWnd runs on every show, not only the first, so each item is shown and
			// initialized again each time the window opens.
			InitWnd();
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			// Every wrapper is discarded before the list is cleared; a reload after discard
			// refills it through _onWndInitDone.
			for (int i = 0; i < this.winItemList.Count; i++)
			{
				GUIWndScienceitem item = this.winItemList[i];
				item.discard();
			}
			this.winItemList.Clear();
		}

		private void InitWnd()
		{
			for (int i = 0; i < this.winItemList.Count; i++)
			{
				GUIWndScienceitem item = this.winItemList[i];
				// Each item is shown before Init gets the owning window.
				item.showWnd();
				item.Init(currentWnd);
			}
		}

		public void SetLockDesc(bool isLock,string desc)
		{
			// The overlay is visible only when isLock is true, but the text is written either way.
			ALUGUICommon.setGameObjEnable(wnd.lockGo,isLock);
			ALUGUICommon.setLabelTxt (wnd.lockDescTxt, desc);
		}

		private void _onClickCloseBtn(GameObject go)
		{
			// Closing goes through the base's OnReturn instead of hiding the window directly.
			OnReturn();
		}
	}

	/// <summary>
	/// The subclasses all load from GUIMonoScienceTree.assetPath through SLGGameResModule.instance
	/// and pick their object by _monoObjName.
	/// </summary>
	public class GUIWndScienceTreeArmament :GUIWndScienceTree<GUIWndScienceTreeArmament>
	{
		public GUIWndScienceTreeArmament()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			// This override adds nothing beyond the base cleanup of the item wrappers; the same
			// holds in each subclass below.
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.armamentName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeArmyEnhance:GUIWndScienceTree<GUIWndScienceTreeArmyEnhance>
	{
		public GUIWndScienceTreeArmyEnhance()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.armyEnhanceName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeCastleDefence :GUIWndScienceTree<GUIWndScienceTreeCastleDefence>
	{
		public GUIWndScienceTreeCastleDefence()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.castleDefenceName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeEconomics :GUIWndScienceTree<GUIWndScienceTreeEconomics>
	{
		public GUIWndScienceTreeEconomics()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.economicsName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeEnemyWeaken :GUIWndScienceTree<GUIWndScienceTreeEnemyWeaken>
	{
		public GUIWndScienceTreeEnemyWeaken()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.enemyWeakenName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeHero :GUIWndScienceTree<GUIWndScienceTreeHero>
	{
		public GUIWndScienceTreeHero()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.heroName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeHunt :GUIWndScienceTree<GUIWndScienceTreeHunt>
	{
		public GUIWndScienceTreeHunt()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.huntName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}

	public class GUIWndScienceTreeSoldier :GUIWndScienceTree<GUIWndScienceTreeSoldier>
	{
		public GUIWndScienceTreeSoldier()
		{
			currentWnd = this;
		}

		protected override void _onDiscard()
		{
			base._onDiscard();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoScienceTree.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoScienceTree.soldierName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
	}
}

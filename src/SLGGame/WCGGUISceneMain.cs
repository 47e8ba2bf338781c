/*
 * Drives the main scene and switches it between the city view and the world map view. Entering
 * queues the main and map-select windows for loading, and the scene is marked inited only from the
 * load callback. _onSceneInited shows windows and calls _refreshView, which also runs on later
 * view changes through _onEnterView or AfterTDScene. _m_eViewType holds the requested view and
 * mainType the view last applied, so the two scene roots are toggled only when these differ. The
 * roots are looked up by name on first access and destroyed on quit.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 玩家的主场景相关
	/// </summary>
	public class WCGGUISceneMain : _ATWCGBasicUIScene<WCGGUISceneMain>
	{
		private SLGUIViewType _m_eViewType; //当前场景的对象类型
		/// <summary>
		/// View last applied by _refreshView; compared with _m_eViewType to decide whether the
		/// scene roots need toggling.
		/// </summary>
		private SLGUIViewType mainType;
		private GameObject mainCityRoot;
		private GameObject mapRoot;
		/// <summary>
		/// While false, _refreshView may push the view's tutorial window even when the top UI
		/// window is already open.
		/// </summary>
		private bool hasEnter;

		public WCGGUISceneMain()
		{
			_m_eViewType = SLGUIViewType.MAINCITY;
		}

		public GameObject MainCityRoot
		{
			get
			{
				// Looked up by name once and cached until _onQuitScene destroys it and clears the
				// field, so the next access searches again.
				if (mainCityRoot == null)
					mainCityRoot = ALCommon.GetObjectByName("MainCityRoot");
				return mainCityRoot;
			}
		}

		public GameObject MapRoot
		{
			get
			{
				if (mapRoot == null)
					mapRoot = ALCommon.GetObjectByName("MapRoot");
				return mapRoot;
			}
		}

		/// <summary>
		/// 当前场景类型.
		/// </summary>
		public override SLGUISceneType sceneType
		{
			get { return SLGUISceneType.MAIN; }
		}

		/// <summary>
		/// 当前界面类型.
		/// </summary>
		public override SLGUIViewType viewType
		{
			get { return _m_eViewType; }
		}

		/// <summary>
		/// 当前视图模式.
		/// </summary>
		public SLGUIViewType MainType
		{
			get { return mainType; }
		}

		public override bool needCheckTutorial
		{
			get { return true; }
		}

		protected override void _onEnterScene()
		{
			// Set before loading so the first _refreshView sees MAINCITY as the previous view;
			// entering straight into MAINCITY then leaves both roots as they are.
			mainType = SLGUIViewType.MAINCITY;
			SlgUIMgr.instance.AddInitUIObj(GUIWndMain.instance);
			SlgUIMgr.instance.AddInitUIObj(GUIWndWorldMapSelect.instance);
			SlgUIMgr.instance.loadAllObj(setSceneInited);
		}

		protected override void _onSceneInited()
		{
			GUIWndMain.instance.showWnd();
			GUIWndTipMessage.instance.showWnd();
			ManekiMgr.instance.InitPreLoadSfx();
			if (_m_eViewType == SLGUIViewType.MAINCITY)
			{
				hasEnter = true;
			}
			_refreshView();
		}

		protected override void _onQuitScene()
		{
			// Listening stops before the windows are discarded and both roots destroyed; the
			// fields are nulled so the lazy properties look the roots up afresh on the next entry.
			UnlockFunctionMgr.instance.EndListen();
            
			SlgUIMgr.instance.discardAllObj();
			UnityEngine.Object.Destroy(mainCityRoot);
			UnityEngine.Object.Destroy(mapRoot);
			mapRoot = null;
			mainCityRoot = null;
		}

		protected void _refreshView()
		{
			// A MAINCITY request becomes WORLDMAP when WorldMapMgr reports it is entered, so the
			// rest of this method works on the adjusted view.
			if (_m_eViewType == SLGUIViewType.MAINCITY)
			{
				UnlockFunctionMgr.instance.StartListen();
				if (WorldMapMgr.instance.isEnter)
				{
					_m_eViewType = SLGUIViewType.WORLDMAP;
				}
			}
			else
			{
				UnlockFunctionMgr.instance.EndListen();
			}

			// The tutorial lookup key is the view's enum value, except that WORLDMAP always uses
			// 2.
			int viewInt = (int)_m_eViewType;
			if (_m_eViewType == SLGUIViewType.WORLDMAP)
			{
				viewInt = 2;
				WorldMapMgr.instance.OnEnter();
			}

			// preViewType is taken before mainType is updated to the view now shown.
			var preViewType = mainType;
			mainType = _m_eViewType;

			// The view's tutorial window is pushed when the top window of the UI context is not
			// opened, or when hasEnter is false and the top window differs from the view's
			// tutorial window; the pending tutorial flag is copied into needTriggerTutorialAgain
			// first.
			var u = SlgUIMgr.instance.UiContext.Peek();
			if (!string.IsNullOrEmpty(u))
			{
				var wnd = SlgUIType.GetWnd(u);
				if (Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey(viewInt) && (!wnd.isOpened || ( !hasEnter && !u.Equals(Singleton<TutorialMgr>.instance.ViewTypeToUIName[viewInt]))) )
				{
					Singleton<TutorialMgr>.instance.needTriggerTutorialAgain = Singleton<TutorialMgr>.instance.needTriggerTutorial;
					var s = Singleton<TutorialMgr>.instance.ViewTypeToUIName[viewInt];
					SlgUIMgr.instance.PushWindow(s);
				}
			}

			if (_m_eViewType == SLGUIViewType.MAINCITY)
			{
				GUIWndMain.instance.RefreshStage(true);
				// Counts city maps whose state after CheackUnlockState is UnLocking or Fog. For
				// example, two maps in Fog and one unlocked give 2, so the unlock window opens.
				var unlockCount = 0;
				foreach (var mapData in CityMapModel.instance.CityMapIdDict)
				{
					mapData.Value.CheackUnlockState();
					if (mapData.Value.UnLockState == CityMapUnlockState.UnLocking ||
						mapData.Value.UnLockState == CityMapUnlockState.Fog)

					{
						unlockCount++;
					}
				}

				if (unlockCount > 0)
				{
					GuiWndCityMapUnlock.instance.showWnd();
				}

				ALUGUICommon.setGameObjEnable(BuildingBubbleMgr.buildingRoot, true);
			}

			// Example: going from MAINCITY to WORLDMAP hides the city root and shows the map root.
			// It also hides the building bubbles and the function menu and refreshes the main
			// window stage with false. The unlock window is closed if it is showing.
			if (preViewType != _m_eViewType)
			{
				switch (_m_eViewType)
				{
				case SLGUIViewType.MAINCITY:
					MapRoot.SetActive(false);
					MainCityRoot.SetActive(true);
					break;
				case SLGUIViewType.WORLDMAP:
					ALUGUICommon.setGameObjEnable(BuildingBubbleMgr.buildingRoot, false);
					CityBuildGuiWndBuildingFuncMenu.instance.hideWnd();
					MainCityRoot.SetActive(false);
					MapRoot.SetActive(true);
					GUIWndMain.instance.RefreshStage(false);
					if (GuiWndCityMapUnlock.instance.isShow)
					{
						GuiWndCityMapUnlock.instance.hideWnd();
					}
					break;
				default:
					break;
				}
			}
		}

		/// <summary>
		/// Refreshes the view first, then sets the main window stage to true only if the view ends
		/// as MAINCITY.
		/// </summary>
		public void AfterTDScene()
		{
			_refreshView();
			GUIWndMain.instance.RefreshStage(_m_eViewType == SLGUIViewType.MAINCITY);
		}

		/// <summary>
		/// 进入主场景
		/// </summary>
		public void enterScene(SLGUIViewType _viewType, bool _hasEnter = false)
		{
			// Example: NONE becomes the current view, and if that is also NONE, MAINCITY is used.
			if (_viewType == SLGUIViewType.NONE)
			{
				//如果是要进入空场景，那么就进入刚才的界面 -》这样写的原因是为了让 WorldMapMgr 里面能够拿到 viewType 而不是 SLGUIViewType.LAST_VIEWTYPE
				_viewType = _m_eViewType;
			}

			if (_viewType == SLGUIViewType.NONE)
			{
				//如果是主场景界面刷新 那么就进入城市地图
				_viewType = SLGUIViewType.MAINCITY;
			}
			hasEnter = _hasEnter;
			// If the scene is already entered, only the view is switched. Otherwise the view is
			// stored and the scene is loaded, and the stored view is applied after init.
			if (isEntered) //如果已经进入场景了，那么直接进入界面
			{
				enterView(_viewType);
			}
			else
			{
				_m_eViewType = _viewType;
				//需要LoadScene
				enterScene();
			}
		}

		protected override void _onEnterView(SLGUIViewType _viewType)
		{
			// A repeat of the current view does nothing, so neither a refresh nor a tutorial push
			// happens.
			if (_m_eViewType == _viewType)
			{
				return;
			}
			_m_eViewType = _viewType;
			_refreshView();
		}

		protected override void _onSceneCheckDone()
		{
		}
	}
}

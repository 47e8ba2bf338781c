/*
 * Runs the battle test scene. On entry it queues the battle and blood-bar windows when the battle
 * window is not yet loaded, and it marks the scene inited once loading finishes. A view change
 * stores the new view and may push that view's tutorial window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 测试战斗场景
	/// </summary>
	public class WCGGUISceneTestBattle : _ATWCGBasicUIScene<WCGGUISceneTestBattle>
	{
		private SLGUIViewType _m_eViewType; //当前场景的对象类型
		private bool hasEnter;

		public WCGGUISceneTestBattle()
		{
		}

		/// <summary>
		/// 进入当前场景
		/// </summary>
		protected override void _onEnterScene()
		{
			// With a total of one step, the single completion from loadAllObj triggers
			// setSceneInited.
			var _stepCounter = new ALStepCounter();
			_stepCounter.resetStepInfo();
			_stepCounter.chgTotalStepCount(1);
			_stepCounter.regAllDoneDelegate(setSceneInited);

			// The blood-bar window is shown before it is queued for loading with the battle
			// window.
			if (!GUIWndBattle.instance.isLoaded)
			{
				//如果战斗面板没有加载的话，说明是第一次进入战斗界面
				WCGGGUIWndBlood.instance.showWnd();
				SlgUIMgr.instance.AddInitUIObj(GUIWndBattle.instance); //战斗面板
				SlgUIMgr.instance.AddInitUIObj(WCGGGUIWndBlood.instance); //血条
			}
			SlgUIMgr.instance.loadAllObj(_stepCounter.addDoneStepCount);
		}

		protected override void _onQuitScene()
		{
		}

		protected override void _onSceneInited()
		{
		}

		public override SLGUISceneType sceneType
		{
			get { return SLGUISceneType.BATTLE; }
		}

		public override SLGUIViewType viewType
		{
			get { return _m_eViewType; }
		}

		public override bool needCheckTutorial
		{
			get { return true; }
		}

		protected override void _onSceneCheckDone()
		{
		}

		protected override void _onEnterView(SLGUIViewType _viewType)
		{
			if (_m_eViewType == _viewType)
			{
				return;
			}
			_m_eViewType = _viewType;
			Debug.LogWarning(_m_eViewType);
			_refreshView();
		}

		protected void _refreshView()
		{
			// Pushes the tutorial window mapped to the view's enum value only when such a mapping
			// exists and hasEnter is false.
			if (Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey((int)_m_eViewType) && !hasEnter)
			{
				var s = Singleton<TutorialMgr>.instance.ViewTypeToUIName[(int)_m_eViewType];
				SlgUIMgr.instance.PushWindow(s);
			}
		}
	}
}

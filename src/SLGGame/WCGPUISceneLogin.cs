/*
 * Manages the login scene, where _refreshView hides the other login windows and shows at most one
 * for the current login view. The constructor picks the starting view from whether SDK login is in
 * use: SDK_INIT if so, DEFAULT otherwise. Entering queues six login windows for loading, shows the
 * transparent background when it is not showing, and marks the scene inited once loading
 * completes. Init then reports resource init done and refreshes. enterView changes the view and
 * refreshes at once, and quitting discards the six windows.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 登录SLGUIScene
	/// </summary>
	public class WCGPUISceneLogin : _ATWCGBasicUIScene<WCGPUISceneLogin>
	{
		/// <summary>
		/// 是否使用 SDK 进行登录 
		/// </summary>
		private bool _m_use_sdk_login = false;
		private UEWCGUISceneLoginViewEnum _m_eViewType; //当前场景的对象类型

		public WCGPUISceneLogin()
		{
			//判断是否使用了 WCGSDK 
			_m_use_sdk_login = WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin();
			if (_m_use_sdk_login)
			{
				////使用了 WCGGSDK 则 进入 初始化界面
				_m_eViewType = UEWCGUISceneLoginViewEnum.SDK_INIT;
			}
			else
			{
				_m_eViewType = UEWCGUISceneLoginViewEnum.DEFAULT;
			}
		}

		public UEWCGUISceneLoginViewEnum ViewType
		{
			get { return _m_eViewType; }
		}

		protected override void _onEnterScene()
		{
			// A single step, counted by loadAllObj's completion, which fires setSceneInited.
			var _stepCounter = new ALStepCounter();
			_stepCounter.resetStepInfo();
			_stepCounter.chgTotalStepCount(1);
			_stepCounter.regAllDoneDelegate(setSceneInited);

			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndLogin.instance);
			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndLoginedSelect.instance);
			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndLoginWay.instance);
			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndSDKInit.instance);
			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndSDKLogin.instance);
			SlgUIMgr.instance.AddInitUIObj(WCGPGUIWndSDKLogining.instance);

			SlgUIMgr.instance.loadAllObj(_stepCounter.addDoneStepCount);
			if (!WCGPGUIWndTransparentBk.instance.isShow)
			{
				WCGPGUIWndTransparentBk.instance.showWnd();
			}
		}

		/// <summary>
		/// Discards the six windows queued on entry; the transparent background is left as it is.
		/// </summary>
		protected override void _onQuitScene()
		{
			WCGPGUIWndLogin.instance.discard();
			WCGPGUIWndLoginedSelect.instance.discard();
			WCGPGUIWndLoginWay.instance.discard();
			WCGPGUIWndSDKInit.instance.discard();
			WCGPGUIWndSDKLogin.instance.discard();
			WCGPGUIWndSDKLogining.instance.discard();
		}

		protected override void _onSceneInited()
		{
			GameResInitLoadProgress.GameResInitDone();

			_refreshView();
		}

		/// <summary>
		/// Stores the view before loading so the refresh after init shows it.
		/// </summary>
		public void enterScene(UEWCGUISceneLoginViewEnum _viewEnum)
		{
			_m_eViewType = _viewEnum;
			enterScene();
		}

		/// <summary>
		/// 进入登录界面
		/// </summary>
		public void enterView(UEWCGUISceneLoginViewEnum _viewEnum)
		{
			// Unlike enterScene, this applies the view at once without reloading the scene.
			_m_eViewType = _viewEnum;
			_refreshView();
		}
		/// <summary>
		/// 登录失败
		/// </summary>
		public void LoginFail()
		{
			// Only stores the view and hides the logining window; _refreshView is not called, so
			// the other windows keep their state.
			_m_eViewType = UEWCGUISceneLoginViewEnum.LOGIN_FAIL;
			WCGPGUIWndSDKLogining.instance.hideWnd();
		}

		//刷新ui界面
		protected void _refreshView()
		{
			// Logs the current view only when the debug setting is on.
			if (ALSOGlobalSetting.Instance.isShowDebug)
				Debug.Log(string.Format("刷新登录UiScene 当前ViewType:{0}", _m_eViewType));
			// LOGINING and LOGINSUC hide windows but show none. A view with no branch here, such
			// as LOGIN_FAIL, changes no window.
			if (_m_eViewType == UEWCGUISceneLoginViewEnum.DEFAULT)
			{
				////  默认界面 需要显示 账号选择界面

				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();

				WCGPGUIWndLoginWay.instance.showWnd();

			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT)
			{
				//输入账号界面 需要显示 输入账号界面

				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();
				WCGPGUIWndSDKLogining.instance.hideWnd();

				WCGPGUIWndLogin.instance.showWnd();

			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT)
			{
				//账户选择界面 需要显示 

				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();
				WCGPGUIWndSDKLogining.instance.hideWnd();

				WCGPGUIWndLoginedSelect.instance.showWnd();
			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.LOGINING)
			{
				//登录中界面 需要显示
				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.LOGINSUC)
			{
				//登录成功界面 需要显示
				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();
			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.SDK_INIT)
			{
				////  使用了SDK 初始化中
				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKLogin.instance.hideWnd();
				WCGPGUIWndSDKLogining.instance.hideWnd();

				WCGPGUIWndSDKInit.instance.showWnd();
			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.SDK_LOGIN_TEST)
			{
				////  使用了SDK  SDK界面;
				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();

				// The SDK login window is shown before the init and logining windows are hidden.
				WCGPGUIWndSDKLogin.instance.showWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();
				WCGPGUIWndSDKLogining.instance.hideWnd();
			}
			else if (_m_eViewType == UEWCGUISceneLoginViewEnum.SDK_LOGIN)
			{
				//  使用了SDK  是否自动登录 倒数;
				WCGPGUIWndLogin.instance.hideWnd();
				WCGPGUIWndLoginedSelect.instance.hideWnd();
				WCGPGUIWndLoginWay.instance.hideWnd();
				WCGPGUIWndSDKInit.instance.hideWnd();

                  // Switches to LOGINING and refreshes again, which also hides the SDK login
                  // window that this branch left alone.
                  enterView(UEWCGUISceneLoginViewEnum.LOGINING);
			}
		}
		
		/// <summary>
		/// Always LOGIN, whichever login view is current.
		/// </summary>
		public override SLGUIViewType viewType
		{
			get
			{
				return SLGUIViewType.LOGIN;
			}
		}

		public override SLGUISceneType sceneType
		{
			get { return SLGUISceneType.LOGIN; }
		}

		public override bool needCheckTutorial
		{
			get { return false; }
		}

		/// <summary>
		/// Scene-level view changes have no effect here; login views change through enterView.
		/// </summary>
		protected override void _onEnterView(SLGUIViewType _viewType)
		{
		}

		protected override void _onSceneCheckDone()
		{
		}

		/// <summary>
		/// 自动登录 回调
		/// </summary>
		private void _autoLoginCallBack(bool _isSuc)
		{
			Debug.Log("Cloud-----sdk-WCGPGUISceneLogin 接收到自动登录回调 _isSuc= " + _isSuc);
			// On failure it switches to SDK_LOGIN, which in turn moves on to LOGINING; success
			// changes nothing here.
			if (_isSuc == false)
			{
				Debug.Log("Cloud-----sdk-自定登录失败，则打开SDK登录界面");
				enterView(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
			}
		}
	}
}

/*
 * One login-platform row. At init it wraps the icon image in a sprite helper, if the image exists,
 * and binds the login button. refreshItem stores the platform's login type and sets the name and
 * icon. A click sends a login request with the stored type. Reset frees only the icon texture,
 * while discard disposes the helper.
 */
using GarvaFen;
using UnityEngine;

public class WCGPGUIWndSDKLoginGridItem : _ATALBasicUISubWnd<WCGPGUIMonoSDKLoginGridItem>
{
	private WCGPGuiWndSprite _m_wLoginIcon = null;
	private BRIDAVEXAppLoginPlatformType _m_eLoginType;
	public WCGPGUIWndSDKLoginGridItem(WCGPGUIMonoSDKLoginGridItem _wnd) : base(_wnd)
	{
	}

	protected override void _onDiscard()
	{
		if(_m_wLoginIcon != null)
		{
			_m_wLoginIcon.discard();
		}
		_m_wLoginIcon = null;
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		if(_m_wLoginIcon != null)
		{
			_m_wLoginIcon.discardTexture();
		}
	}

	protected override void _onShowWnd()
	{
		if(_m_wLoginIcon != null)
		{
			_m_wLoginIcon.showWnd();
		}
	}

	protected override void _onWndInitDone()
	{
		if(null == wnd)
		{
			return;
		}

		if(null != wnd.imgLoginIcon)
		{
			_m_wLoginIcon = new WCGPGuiWndSprite(wnd.imgLoginIcon);
		}

		wnd.btnLogin.combineBtnClick(_onClickLoginBtn);
	}

	private void _onClickLoginBtn(GameObject _go)
	{
		// Before any refreshItem, _m_eLoginType holds the enum's default value 0.
		WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqLogin(_m_eLoginType);
	}

	public void refreshItem(WCGSDKLoginPlatformInfo _loginInfo)
	{
		// Without the icon wrapper, only the icon is skipped; name and login type are still
		// set.
		if(null == wnd || _loginInfo == null)
		{
			// Skipping here keeps the previous name, icon and login type, so a later click still
			// uses the old type.
			return;
		}
		Debug.LogFormat("Cloud-----sdk-刷新SDK登录界面 登录平台信息：{0} Icon:{1}", _loginInfo.loginName, _loginInfo.loginIcon);
		if(_m_wLoginIcon != null)
		{
			_m_wLoginIcon.setTexture(_loginInfo.loginIcon);
		}

		wnd.txtName.setLabelTxt(_loginInfo.loginName);
		_m_eLoginType = _loginInfo.loginType;
	}
}

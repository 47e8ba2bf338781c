/*
 * A popup on the ADDITION layer lets the player pick Alipay or WeChat as the payment method.
 * OpenWnd shows the window and stores one callback per method. Each button runs its stored
 * callback at most once and then clears it, while the other callback stays until the next OpenWnd
 * replaces it. The close button leaves through OnReturn without running either callback.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class  GuiWndPaymentSwitch: SLGBasicUIWnd<GuiWndPaymentSwitch,GuiMonoPaymentSwitch>
	{
		public GuiWndPaymentSwitch () : base (EALUIWndLayer.ADDITION)
		{
		}
		
		protected override string _monoAssetPath
		{
			get
			{
				return GuiMonoPaymentSwitch.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GuiMonoPaymentSwitch.objName;
			}
		}
		
		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
		
		protected override void _onDiscard()
		{
			
		}

		protected override void _onHideWnd()
		{
			
		}

		protected override void _onReset()
		{

		}
		
		protected override void _onShowWnd()
		{

		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
				return;
			
			// The handlers read the callback fields at click time, so they stay valid for any
			// callbacks set later by OpenWnd.
			GarvaFen.ALUGUICommon.combineBtnClick (wnd.alipayBtn, OnClickAlipayBtn);
			GarvaFen.ALUGUICommon.combineBtnClick (wnd.weChatBtn, OnClickWeChatBtn);			
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
		}

		private void OnClickCloseBtn(GameObject _go) 
		{
			OnReturn();	
		}

		private Action m_alipayFunc;
		private void OnClickAlipayBtn(GameObject _obj)
		{
			// Clearing after the call stops a second tap from starting the same payment again.
			if (m_alipayFunc != null)
			{
				m_alipayFunc();
				m_alipayFunc = null;
			}	
		}

		private Action m_wechatFunc;
		private void OnClickWeChatBtn(GameObject _obj)
		{
			if (m_wechatFunc != null)
			{
				m_wechatFunc();
				m_wechatFunc = null;
			}
		}

		public void OpenWnd(Action _alipayFunc, Action _wechatFunc)
		{
			// The callbacks are assigned right after showing, replacing any left from an earlier
			// open.
			base.showWnd();
			m_alipayFunc = _alipayFunc;
			m_wechatFunc = _wechatFunc;
		}
	}
}

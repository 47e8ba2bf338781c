/*
 * One account row. setAccount caches the name and writes it to the text field once the view
 * exists. Clicking the row fires the grid's select callback with the cached name, then its op
 * callback. Clicking delete opens a confirm box whose Confirm action deletes the user and fires
 * the op callback.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGPGUIWndAcountGridItem : _ATALUGUIBasicGridItemWnd<WCGPGUIMonoAcountGridItem>
	{
		private string _m_sAccountName;
		public WCGPGUIWndAcountGridItem(WCGPGUIMonoAcountGridItem _wnd) : base(_wnd)
		{
            _m_sAccountName = null;
		}

		public void setAccount(string _account)
		{
			_m_sAccountName = _account;
			if(null == wnd)
			{
				return;
			}
			
			wnd.txtAcount.text = _m_sAccountName;
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if(null == wnd)
			{
				return;
			}
			
			// When `wnd` is null the method returns first, so the cached name survives a reset.
			_m_sAccountName = null;
			wnd.txtAcount.text = string.Empty;   
		}

		protected override void _onDiscard()
		{
            _m_sAccountName = null;
		}

		protected override void _onWndInitDone()
		{

			wnd.btnAcount.combineBtnClick(_onClickAcount);
			wnd.btnDel.combineBtnClick(_onClickDel);
		}

		private void _onClickAcount(GameObject _go)
		{
			// Select fires before op, so the owner sees the chosen name before any follow-up step.
			WCGPGUIWndAcountGrid.instance.triggerSelectAccount(_m_sAccountName);
			WCGPGUIWndAcountGrid.instance.triggerAccountOp();
		}

		private void _onClickDel(GameObject _go)
		{
			Action OnDelAccount = () =>
			{
				// The user to delete is read from the label text at confirm time, not from
				// _m_sAccountName.
				Singleton<WCGAccountMgr>.instance.DeleteUser(wnd.txtAcount.text);
				
				WCGPGUIWndAcountGrid.instance.triggerAccountOp();
			};
			// Cancel passes a null action, so declining only closes the box.
			WCGPMesMgr.instance.showTwoBtnMes("Whether to delete the account " + wnd.txtAcount.text+"？",
				"Cancel",null, "Confirm",OnDelAccount);
		}
	}
}

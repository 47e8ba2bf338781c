/*
 * Singleton grid window on the notice layer with one row per WCGAccountInfo. setAccountList stores
 * the list and sets the item count. The base grid then calls _createItemWnd to build rows and
 * _refreshItemwnd to fill each index. Rows call back into triggerSelectAccount and
 * triggerAccountOp, which pass the call on to the delegates the owner set through onSelectAccount
 * and onAccountOp; with no delegate set they do nothing.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGPGUIWndAcountGrid : _AALUGUIBasicGridWnd<WCGPGUIMonoAcountGridItem, WCGPGUIMonoAcountGrid,
		WCGPGUIWndAcountGridItem>
	{
		private static WCGPGUIWndAcountGrid _g_instance = new WCGPGUIWndAcountGrid();
		public List<WCGAccountInfo> _m_lAcountList;
		private Action<string> _m_dOnSelectAccount;
		private Action _m_dOnAccountOp;
		protected WCGPGUIWndAcountGrid() : base(EALUIWndLayer.NOTICE)
		{
            _m_dOnSelectAccount = null;
            _m_dOnAccountOp = null;
            _m_lAcountList = null;
        }

		public static WCGPGUIWndAcountGrid instance
		{
			get
			{
				if(_g_instance == null)
				{
					_g_instance = new WCGPGUIWndAcountGrid();
				}
				return _g_instance;
			}
		}

		public Action<string> onSelectAccount
		{
			get { return _m_dOnSelectAccount; }
			set { _m_dOnSelectAccount = value; }
		}

		public Action onAccountOp
		{
			get { return _m_dOnAccountOp; }
			set { _m_dOnAccountOp = value; }
		}

		protected override string _monoAssetPath
		{
			get { return WCGPGUIMonoAcountGrid.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGPGUIMonoAcountGrid.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return WCGPlatResCore.instance; }
		}

		protected override WCGPGUIWndAcountGridItem _createItemWnd(WCGPGUIMonoAcountGridItem _itemMono)
		{
			return new WCGPGUIWndAcountGridItem(_itemMono);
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

		protected override void _onAfterOpen()
		{
		}

		protected override void _onWndInitDone()
		{
		}

		protected override void _refreshItemwnd(WCGPGUIWndAcountGridItem _itemMono, int _itemIdx)
		{
			// Indices past the list end show "--". For example, with two accounts, row 2 shows
			// "--". The code reads _m_lAcountList here, so setAccountList must have been given a
			// non-null list before rows are refreshed.
			if(_itemIdx >= _m_lAcountList.Count)
			{
				_itemMono.setAccount("--");
				return;
			}

			var account = _m_lAcountList[_itemIdx].userName;
			_itemMono.setAccount(account);
		}

		public void setAccountList(List<WCGAccountInfo> _acountList)
		{
			// The list is kept by reference, not copied. Later edits to the caller's list show on
			// the next row refresh, but the item count changes only when this method is called
			// again.
			_m_lAcountList = _acountList;
			if(null == _m_lAcountList)
			{
				setItemCount(0);
			}
			else
			{
				setItemCount(_m_lAcountList.Count);
			}
		}

		public void triggerSelectAccount(string _account)
		{
			if(null == _m_dOnSelectAccount)
			{
				return;
			}
			_m_dOnSelectAccount(_account);
		}

		public void triggerAccountOp()
		{
			if(null == _m_dOnAccountOp)
			{
				return;
			}

			_m_dOnAccountOp();
		}
	}
}

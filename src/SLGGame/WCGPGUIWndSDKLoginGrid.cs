/*
 * Container that keeps its own list of row sub-windows and reuses them across refreshes.
 * refreshSDKLoginGrid walks the SDK data manager's platform list and reuses row i if it exists or
 * adds a new one, then shows and fills it. It then hides leftover rows. The list is created at
 * init, cleared on reset and dropped on discard.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class WCGPGUIWndSDKLoginGrid : 
		_ATALUGUISubWndBasicContainer<WCGPGUIMonoSDKLoginGridItem, WCGPGUIMonoSDKLoginGrid, WCGPGUIWndSDKLoginGridItem>
	{
		private List<WCGPGUIWndSDKLoginGridItem> _m_lItemList;
		public WCGPGUIWndSDKLoginGrid(WCGPGUIMonoSDKLoginGrid _containerMono) : base(_containerMono)
		{
		}

		protected override WCGPGUIWndSDKLoginGridItem _createItemWnd(WCGPGUIMonoSDKLoginGridItem _itemMono)
		{
			return new WCGPGUIWndSDKLoginGridItem(_itemMono);
		}

		protected override void _onDiscard()
		{
			_m_lItemList = null;
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if(null != _m_lItemList)
			{
				// This only forgets the rows; it does not discard them. The next refresh adds new
				// rows through addItemWnd.
				_m_lItemList.Clear();
			}
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onWndInitDone()
		{
			_m_lItemList = new List<WCGPGUIWndSDKLoginGridItem>();
		}

		public void refreshSDKLoginGrid()
		{
			var loginPlatformInfoList = WCGSingleton<WCGSDKDataMgr>.instance.sdkLoginPlatformList;
			
			Debug.Log("Cloud-----sdk-打开SDK登录界面 loginPlatformInfoList.count = " + loginPlatformInfoList.Count);
			var i = 0;
			WCGPGUIWndSDKLoginGridItem itemWnd = null;
			WCGSDKLoginPlatformInfo loginInfo = null;
			for(i = 0; i < loginPlatformInfoList.Count; i++)
			{
				loginInfo = loginPlatformInfoList[i];
				// If addItemWnd returns null, that platform is skipped and nothing is appended.
				// With three platforms and a failed add at i = 1, the list holds one row, so at i
				// = 2 another add runs and fills slot 1.
				if(i >= _m_lItemList.Count)
				{
					itemWnd = addItemWnd();
					if(null == itemWnd)
					{
						continue;
					}
					_m_lItemList.Add(itemWnd);
				}
				else
				{
					itemWnd = _m_lItemList[i];
				}
				itemWnd.showWnd();
				itemWnd.refreshItem(loginInfo);
			}
			
			// Extra rows are hidden, not removed. With five rows from before and three platforms
			// now, rows 3 and 4 are hidden and kept for reuse.
			for(i = loginPlatformInfoList.Count; i < _m_lItemList.Count; i++)
			{
				_m_lItemList[i].hideWnd();
			}
		}
	}
}

/*
 * Singleton window manager marked obsolete. When asked for its load list, it appends the login,
 * logged-in select and login-way window instances in that order, and ignores a null list.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    [Obsolete("此类型废弃", false)]
	public class WCGPGUILoginWndMgr : _AALUIWndMgr
	{
		private static WCGPGUILoginWndMgr _g_instance = new WCGPGUILoginWndMgr();
		protected WCGPGUILoginWndMgr() : base(true)
		{
		}

		public static WCGPGUILoginWndMgr instance
		{
			get
			{
				// The static initializer already creates the instance, so this branch only runs if
				// the field was later set to null.
				if(_g_instance == null)
				{
					_g_instance = new WCGPGUILoginWndMgr();
				}
				return _g_instance;
			}
		}

		protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
		{
			if(null == _recList)
			{
				return;
			}
			_recList.Add(WCGPGUIWndLogin.instance);
			_recList.Add(WCGPGUIWndLoginedSelect.instance);
			_recList.Add(WCGPGUIWndLoginWay.instance);
		}
	}
}

/*
 * Window manager for the battle test scene, created on first access through its static instance
 * property; its load-list override adds nothing of its own.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 战斗测试场景中间所需要的Wnd管理器
	/// </summary>
	public class WCGGGUITestBattleWndMgr : GarvaFen._AALUIWndMgr
	{
		private static WCGGGUITestBattleWndMgr _g_instance = null;
		public WCGGGUITestBattleWndMgr() : base(true) { }
		public static WCGGGUITestBattleWndMgr instance
		{
			get
			{
				if (_g_instance == null)
				{
					_g_instance = new WCGGGUITestBattleWndMgr();
				}
				return _g_instance;
			}
		}

		/// <summary>
		/// Returns with the list unchanged, whether or not it is null.
		/// </summary>
		protected override void _getLoadObjList(System.Collections.Generic.List<GarvaFen._AALBasicLoadObj> _recList)
		{
			if (null == _recList)
			{
				return;
			}
		}
	}
}

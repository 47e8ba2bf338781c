/*
 * One selectable member cell in the bestow grid. SetMemberInfo stores the member uid, loads the
 * icon and sets the lock and selected marks from WorldMapCityMgr; a click toggles that uid in the
 * manager's shared selection list, keeps the bestow window's remaining-times counter in step and
 * asks the window to update its arrangement.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SLGGame
{
	public class GUIWndBestowItem : _ATALUGUIBasicGridItemWnd<GUIMonoBestowItem>
	{
		public GUIWndBestowItem(GUIMonoBestowItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != this.wnd.imgIcon)
			{
				this._m_wIcon = new WCGGuiWndSprite(this.wnd.imgIcon);
			}
			ALUGUICommon.combineBtnClick(this.wnd.btnSelect, new Action<GameObject>(this.OnClickSelect));
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (this._m_wIcon != null)
			{
				// Reset only drops the texture so the sprite wrapper can be reused; discard frees
				// the wrapper itself.
				this._m_wIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (this._m_wIcon != null)
			{
				this._m_wIcon.discard();
				this._m_wIcon = null;
			}
		}

		private void OnClickSelect(GameObject _go)
		{
			// Members already in the window's arrange list can't be toggled; a tip is shown and
			// nothing changes.
			if (SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.SelectInfo.arrangeList != null && SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.SelectInfo.arrangeList.Contains(this._m_vUid))
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PresidentRewardTips2"));
				return;
			}
			if (!Singleton<WorldMapCityMgr>.instance.selectUidLIst.Contains(this._m_vUid))
			{
				// Adding needs a positive remainTimes; each add spends one and each removal
				// refunds one, so with remainTimes 1 a second pick is refused until one is
				// deselected.
				if (SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.SelectInfo.remainTimes <= 0)
				{
					SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PresidentRewardTips1"));
					return;
				}
				Singleton<WorldMapCityMgr>.instance.selectUidLIst.Add(this._m_vUid);
				ALUGUICommon.setGameObjEnable(this.wnd.goSelect, true);
				SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.SelectInfo.remainTimes--;
				SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.UpdateArrange();
			}
			else
			{
				Singleton<WorldMapCityMgr>.instance.selectUidLIst.Remove(this._m_vUid);
				SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.SelectInfo.remainTimes++;
				ALUGUICommon.setGameObjEnable(this.wnd.goSelect, false);
				SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.UpdateArrange();
			}
		}

		public void SetMemberInfo(GuildMemberInfo _info)
		{
			if (_info == null)
			{
				return;
			}
			this._m_vUid = _info.uid;
			if (this._m_wIcon != null)
			{
				this._m_wIcon.setTexture(_info.icon);
			}
			// GetExistAward decides the lock mark; the selected mark follows the shared list, so
			// reused cells show current selections.
			ALUGUICommon.setGameObjEnable(this.wnd.goLock, Singleton<WorldMapCityMgr>.instance.GetExistAward(_info.uid, -1));
			ALUGUICommon.setGameObjEnable(this.wnd.goSelect, Singleton<WorldMapCityMgr>.instance.selectUidLIst.Contains(_info.uid));
			ALUGUICommon.setLabelTxt(this.wnd.txtName, _info.name);
		}

		private WCGGuiWndSprite _m_wIcon;

		private long _m_vUid;
	}
}

/*
 * A sub-window that shows one skill's name, description and icon. Text comes from either
 * RefreshSkillInfo overload, and RefreshIcon sets the icon, doing nothing if no image existed at
 * init. _onReset drops only the texture so the wrapper can be reused, while _onDiscard frees the
 * wrapper itself.
 */
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GUIWndHeroUpgradeStarSkillInfoItem : _ATALBasicUISubWnd<GUIMonoHeroUpgradeStarSkillInfoItem>
	{
		private WCGGuiWndSprite _m_wIcon;

		public GUIWndHeroUpgradeStarSkillInfoItem(GUIMonoHeroUpgradeStarSkillInfoItem _wnd)
		: base(_wnd)
		{
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (_m_wIcon != null)
			{
				_m_wIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (_m_wIcon != null)
			{
				_m_wIcon.discard();
			}
			_m_wIcon = null;
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			if (null != wnd.imgIcon)
			{
				_m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
			}
		}

		/// <summary>
		/// Name and Desc are language keys translated here; the string overload writes its
		/// arguments unchanged.
		/// </summary>
		public void RefreshSkillInfo(RefData.SkillLevel _skill)
		{
			ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(_skill.Name));
			ALUGUICommon.setLabelTxt(wnd.txtContent, SLGLanguageSqlite.instance.GetLanguage(_skill.Desc));
		}

		public void RefreshSkillInfo(string _name, string _des)
		{
			ALUGUICommon.setLabelTxt(wnd.txtSkillName, _name);
			ALUGUICommon.setLabelTxt(wnd.txtContent, _des);
		}

		public void RefreshIcon(int _mainId, int _subId)
		{
			if (_m_wIcon != null)
			{
				_m_wIcon.setTexture(_mainId, _subId);
			}
		}
	}
}

/*
 * One entry in a points-source list. SetData sets its name and description from language keys
 * built from the source enum and picks an icon from the general table for each known source.
 * Clicking Go calls the optional delegate and then toggles a tips panel; while the panel is open,
 * a graphic raycaster is set up with the Go button and the panel, and it is removed when the panel
 * closes.
 */
namespace SLGGame
{
	using GarvaFen;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class GUIWndSubIntegralSource : _ATALBasicUISubWnd<GUIMonoSubIntegralSource>
	{
		/// <summary>
		/// Optional callback, invoked on each Go click before the tips panel toggles.
		/// </summary>
		public System.Action _m_dClickItemDelegate;
		private WCGGuiWndSprite _m_wSptIcon;

		public GUIWndSubIntegralSource(GUIMonoSubIntegralSource _wnd)
            : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != base.wnd.imgIcon)
			{
				this._m_wSptIcon = new WCGGuiWndSprite(base.wnd.imgIcon);
			}
			ALUGUICommon.combineBtnClick(base.wnd.btnGo, new Action<GameObject>(this.OnClickItem));
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (this._m_wSptIcon != null)
			{
				this._m_wSptIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (this._m_wSptIcon != null)
			{
				this._m_wSptIcon.discard();
			}
			this._m_wSptIcon = null;
		}

		private void OnClickItem(GameObject _go)
		{
			if (this._m_dClickItemDelegate != null)
			{
				this._m_dClickItemDelegate();
			}

			// The panel's current active state decides whether this click closes it or opens it.
			if (base.wnd.goTips.activeSelf)
			{
				ALUGUICommon.setGameObjDisable(base.wnd.goTips);
				base.DelSLGGraphicRaycaster();
			}
			else
			{
				ALUGUICommon.setGameObjEnable(base.wnd.goTips);
				base.SetSLGGraphicRaycaster(new List<GameObject>
				{
					 base.wnd.btnGo
				}, base.wnd.goTips);
			}
		}

		public void SetData(RefData.EnumSource _enumSource)
		{
			// Keys use the enum name: Building gives "Activity_Building" and
			// "Activity_Building_Desc".
			ALUGUICommon.setLabelTxt(base.wnd.txtName, SLGLanguageSqlite.instance.getLanguage("Activity_" + _enumSource));
			ALUGUICommon.setLabelTxt(base.wnd.txtTips, SLGLanguageSqlite.instance.getLanguage("Activity_" + _enumSource + "_Desc"));
			if (this._m_wSptIcon != null)
			{
				RefData.StructGuildFlag? structGuildFlag = null;
				// Only five sources are mapped; any other value logs an error and leaves
				// structGuildFlag null.
				switch (_enumSource)
				{
				case RefData.EnumSource.Building:
					structGuildFlag = RefData.GeneralTable.Instance.ActivityBuildingPicture;
					break;
				case RefData.EnumSource.Research:
					structGuildFlag = RefData.GeneralTable.Instance.ActivityResearchPicture;
					break;
				case RefData.EnumSource.Training:
					structGuildFlag = RefData.GeneralTable.Instance.ActivityTrainingPicture;
					break;
				case RefData.EnumSource.AppResearch:
					structGuildFlag = RefData.GeneralTable.Instance.ActivityAppResearchPicture;
					break;
				case RefData.EnumSource.AstResearch:
					structGuildFlag = RefData.GeneralTable.Instance.ActivityAstResearchPicture;
					break;
				default:
					Debug.LogError("获取来源配置错误，或者没有更新battlecore");
					break;
				}
				// When no picture was found, this call leaves the sprite's texture and visibility
				// unchanged.
				if (structGuildFlag != null)
				{
					this._m_wSptIcon.setTexture(structGuildFlag.Value.MainId, structGuildFlag.Value.SubId);
					this._m_wSptIcon.showWnd();
				}
			}
		}
	}
}

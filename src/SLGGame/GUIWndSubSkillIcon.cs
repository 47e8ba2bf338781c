/*
 * Icon card for a city science skill, with its icon, name and a description that can carry a
 * per-level value. A tap opens the skill tooltip, and an optional press and hold shows a small
 * tip. RefreshIcon stores the id and level the tap uses, fills the texts and icon from the science
 * tables, and attaches the press handler when asked.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.Events;

namespace SLGGame
{
	public class GUIWndSubSkillIcon:_ATALBasicUISubWnd<GUIMonoSubSkillIcon>
	{
		List<GameObject> _m_vNoCloseList;
		WCGGuiWndSprite _m_vIcon;
		ImageAction _m_vImgAction;

		/// <summary>
		/// Set by RefreshIcon and read by OnClickIcon; before the first refresh both stay 0.
		/// </summary>
		int citySkillID;
		int citySkillLevel;

		public GUIWndSubSkillIcon(GUIMonoSubSkillIcon _wnd):base(_wnd)
		{
			
		}
			
		protected override void _onWndInitDone ()
		{
			if(null == wnd){
				return;
			}

			if (null != wnd.imgIcon) {
				_m_vIcon = new WCGGuiWndSprite (wnd.imgIcon);
			}
			_m_vNoCloseList = new List<GameObject> ();
			ALUGUICommon.combineBtnClick (wnd.btnIcon, OnClickIcon);
		}

		protected override void _onShowWnd ()
		{
			// Every show starts with the hold tip hidden.
			SetTipHide ();
		}

		protected override void _onHideWnd ()
		{
			
		}

		protected override void _onReset ()
		{
			if (_m_vIcon != null) {
				_m_vIcon.discardTexture ();
			}

			if (_m_vNoCloseList != null) {
				_m_vNoCloseList.Clear ();
			}
		}

		protected override void _onDiscard ()
		{
			if( null != _m_vIcon ){
				_m_vIcon.discard();
				_m_vIcon = null;
			}

			if (_m_vNoCloseList != null) {
				_m_vNoCloseList.Clear ();
				_m_vNoCloseList = null;
			}
		}

		void OnClickIcon(GameObject _go)
		{
			Singleton<ItemToolTips>.instance.ShowCitySkillTips (wnd.gameObject, UGUISide.Top, citySkillID, citySkillLevel);
		}

		void SetTipShow()
		{
			ALUGUICommon.setGameObjEnable(wnd.goTip,true);
		}

		void SetTipHide()
		{
			ALUGUICommon.setGameObjEnable(wnd.goTip,false);
		}

		void RefresPressEvent(bool _isPress)
		{
			//如果_isPress为true，则该对象按下后会显示科技小提示
			//默认按下后不会显示科技小提示
			if (_isPress) {
				// The ImageAction is attached only once. Later calls with _isPress false do not
				// remove it, so the hold tip stays active on this item.
				if (null == _m_vImgAction && null != wnd.imgIcon) {
					
					_m_vImgAction = WCGCommon.AddMissingComponent<ImageAction> (wnd.imgIcon);
					_m_vImgAction.SetPressEvent (0.2f, new UnityEngine.Events.UnityAction (SetTipShow), new UnityEngine.Events.UnityAction (SetTipHide));
				}
			}
		}

		public void RefreshIcon(int _scienceID,int _level,bool _isPress = false)
		{
			citySkillID = _scienceID;
			citySkillLevel = _level;

			var _cfg = RefData.CityScienceTypeDocTable.CityScienceTypeDocsByKey (_scienceID);
			string _text = SLGLanguageSqlite.instance.GetLanguage (_cfg.ScienceIntroduce);
			// A type whose PassiveEffectTypeName is "None" keeps only the introduction. Other
			// types append "+" and the value from the level-specific entry found through
			// GetScienceSkillID.
			if (!_cfg.PassiveEffectTypeName.Equals ("None")) {
				var _subCfg = RefData.CityScienceDocTable.CityScienceDocsByKey (TransitionUtil.GetScienceSkillID (_cfg.Id, _level));
				_text = StringUtil.StringBuild (_text, "+", TransitionUtil.GetScienceDescValue (_subCfg.ScienceValue, _subCfg.SciencePlusType));
			}
			ALUGUICommon.setLabelTxt (wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_cfg.ScienceName));
			ALUGUICommon.setLabelTxt (wnd.txtDes, _text);

			if (null != _m_vIcon) {
                // Only the first ScienceIcon entry is used, and its MainId and SubId select the
                // texture.
                _m_vIcon.setTexture (_cfg.ScienceIcon(0).Value.MainId,_cfg.ScienceIcon(0).Value.SubId);
			}

			RefresPressEvent (_isPress);
		}

	}
}

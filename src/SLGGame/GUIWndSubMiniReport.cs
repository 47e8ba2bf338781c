/*
 * One line of the city war report list, with an optional guild flag icon, a localized message
 * chosen by the record's operation type, and the record time. RefreshInfo fills all of it from a
 * WorldCityRecordInfo and reads the city name through WorldMapCityMgr. The icon wrapper is created
 * at init, its texture is released on reset, and the wrapper is dropped on discard.
 */
using UnityEngine;
using GarvaFen;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
	public class GUIWndSubMiniReport:_ATALBasicUISubWnd<GUIMonoSubMiniReport>
	{
		WCGGuiWndSprite _m_vIcon;

		public GUIWndSubMiniReport(GUIMonoSubMiniReport _wnd):base(_wnd)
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
		}
		protected override void _onShowWnd ()
		{
			
		}
		protected override void _onHideWnd ()
		{
			
		}
		protected override void _onReset ()
		{
			// Only the texture is released here, so the same wrapper is reused when the item is
			// refreshed again.
			if (_m_vIcon != null) {
				_m_vIcon.discardTexture ();
			}
		}
		protected override void _onDiscard ()
		{
			if( null != _m_vIcon ){
				_m_vIcon.discard();
				_m_vIcon = null;
			}
		}

		public void RefreshInfo(WorldCityRecordInfo _info)
		{
			if (_info == null)
				return;

			if( null != _m_vIcon )
			{
				// An empty flag hides the icon instead of loading one.
				if (string.IsNullOrEmpty (_info.getOpGuildFlag ())) {
					_m_vIcon.hideWnd ();
				} else {
					TransitionUtil.SetGuildFlagIcon (_info.getOpGuildFlag (), _m_vIcon);
					_m_vIcon.showWnd ();
				}
			}

			// Checking the key first keeps an unknown city id in the record from reaching the
			// indexer below.
			if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey (_info.getCityId ())) {

				var _cityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic [_info.getCityId ()];
				string _msg = string.Empty;
				// The acting guild's code is shown in square brackets, for example "[ABC]".
				var _name = StringUtil.StringBuild ("[", _info.getOpGuildCode (), "]");
				var _cityName = SLGLanguageSqlite.instance.GetLanguage (_cityInfo.refData.Name);
				// An op type outside these four leaves _msg empty, so the info label is cleared.
				if (_info.getOpType () == (int)WorldCityOpType.BREACHCITY_BY_FIGHT) {
					_msg = SLGLanguageSqlite.instance.getLanguage ("Warreport_1", _name, _info.getCityLevel (), _cityName);
				} else if (_info.getOpType () == (int)WorldCityOpType.BREACHCITY_BY_GIVEUP) {
					_msg = SLGLanguageSqlite.instance.getLanguage ("Warreport_2", _name, _info.getCityLevel (), _cityName);
				} else if (_info.getOpType () == (int)WorldCityOpType.CITY_BUILD_BY_GIVEUP) {
					_msg = SLGLanguageSqlite.instance.getLanguage ("Warreport_3", _name, StringUtil.StringBuild ("[", _info.getOpInfo (), "]"), _info.getCityLevel (), _cityName);
				} else if (_info.getOpType () == (int)WorldCityOpType.DESGRADE_CITY) {
					// The downgrade message receives the level minus one and the level itself; a
					// city at level 5 gives 4 and 5.
					_msg = SLGLanguageSqlite.instance.getLanguage ("Warreport_4", _name, _info.getCityLevel () - 1, _cityName, _info.getCityLevel ());
				}
				ALUGUICommon.setLabelTxt (wnd.txtInfo, _msg);
			} else {
				Debug.LogError (StringUtil.StringBuild ("服务端下发了错误的城市ID: ", _info.getCityId ()));
				ALUGUICommon.setLabelTxt (wnd.txtInfo, string.Empty);
			}
			// The time label is set even when the city id is unknown.
			ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.GetMiniReportTime((int)_info.getTimeSecs()));
		}

    }
}

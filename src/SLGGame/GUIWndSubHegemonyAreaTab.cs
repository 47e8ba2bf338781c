/*
 * Tab for one hegemony area that shows the area's localized name, a selection highlight, an open
 * or scramble background, a red dot and a battle marker, and passes taps on to its owner. The
 * owner sets clickSelectDelegate and then drives the tab through SetSelected, SetBgState, SetRed
 * and SetBatteStete. The area itself is read from wnd.areaType through tabType, which also keys
 * the table and manager lookups.
 */
using UnityEngine;
using System;
using GarvaFen;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
	public class GUIWndSubHegemonyAreaTab:_ATALBasicUISubWnd<GUIMonoSubHegemonyAreaTab>
	{
		/// <summary>
		/// Called with this tab on both click and long press; while it is null, taps do nothing.
		/// </summary>
		public Action<GUIWndSubHegemonyAreaTab> clickSelectDelegate;

		public bool isSelect;

		public RefData.EnumHegemonyAreaType tabType{ get { return wnd.areaType; } }

		public GUIWndSubHegemonyAreaTab(GUIMonoSubHegemonyAreaTab _wnd):base(_wnd)
		{
			
		}

		protected override void _onWndInitDone()
		{
			// Click and long press share one handler name but use different overloads, because the
			// click callback passes the GameObject and the long-press callback passes nothing.
			ALUGUICommon.combineBtnClick(wnd.goBtn,_onClickSelectButton);

			ALUGUICommon.combineBtnLongPress(wnd.goBtn, _onClickSelectButton);
		}

		protected override void _onShowWnd()
		{
			SetName();
		}

		protected override void _onHideWnd()
		{

		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		void _onClickSelectButton(GameObject _go)
		{
	        if(null != clickSelectDelegate)
	        {
	            clickSelectDelegate(this);
	        }
		}

        void _onClickSelectButton()
        {
            if(null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }

		public void SetSelected(bool _isSelect)
		{
			// Returns without change when wnd is null.
			if(null == wnd){
				return;
			}

			ALUGUICommon.setGameObjEnable(wnd.goSelected,_isSelect);
		}

		/// <summary>
		/// goUnOpen shows only in Shield state and goOpened in every other state, while goScramble
		/// is added in Scramble, so a Scramble area shows both the opened and scramble layers.
		/// </summary>
		public void SetBgState(CityHegemonyState _state)
		{
			ALUGUICommon.setGameObjEnable(wnd.goUnOpen,CityHegemonyState.Shield == _state);
			ALUGUICommon.setGameObjEnable(wnd.goOpened,CityHegemonyState.Shield != _state);
			ALUGUICommon.setGameObjEnable(wnd.goScramble,CityHegemonyState.Scramble == _state);
		}

		public void SetRed(bool _hasRed)
		{
			ALUGUICommon.setGameObjEnable(wnd.goRed,_hasRed);
		}

		public void SetBatteStete() {
			ALUGUICommon.setGameObjEnable (wnd.goBattleState,GetBattleState());
		}

		/// <summary>
		/// Walks every city in the area and each of that city's sub cities, and returns true at the
		/// first one in Battle state; it returns false only when none of them is fighting.
		/// </summary>
		public bool GetBattleState()
		{
			// tabType is cast to sbyte because cityHegemonyDic and the area table are keyed by
			// that type.
			var _hegemony = Singleton<WorldMapCityMgr>.instance.cityHegemonyDic [(sbyte)tabType];
			for (int i = 0; i < _hegemony.refHegemony.ContainCityListLength; i++) {
				var _cityID = _hegemony.refHegemony.ContainCityList (i);
				var _city = Singleton<WorldMapCityMgr>.instance.WorldCityDic [_cityID];
				if (_city.state == WorldCityState.Battle) {
					return true;
				}
				var _cur_world_city = RefData.GrandMapCityTable.GrandMapCitysByKey (_cityID);
				for (int s = 0; s < _cur_world_city.SubCityIdLength; s++) {
					var _subCity = Singleton<WorldMapCityMgr>.instance.WorldCityDic [_cur_world_city.SubCityId (s)];
					if (_subCity.state == WorldCityState.Battle) {
						return true;
					}
				}
			}
			return false;
		}

		void SetName()
		{
			var _cfg = RefData.GrandMapHegemonyAreaTable.GrandMapHegemonyAreasByKey((sbyte)tabType);
			ALUGUICommon.setLabelTxt(wnd.txtName,SLGLanguageSqlite.instance.GetLanguage(_cfg.AreaName));
		}
    }

}

/*
 * Shows one main city and its two sub cities in a contention list row, using three
 * GUIWndSubCityHegemonyInfo panels. The panels are built in _onWndInitDone, only for the parts
 * that exist on the row's object. SetData looks each city up in WorldMapCityMgr.WorldCityDic, and
 * takes the sub city ids from the main city's GrandMapCityTable row at positions 0 and 1.
 */
namespace SLGGame
{
	using UnityEngine;
	using GarvaFen;

	/// <summary>
	/// 大地图城主竞选列表Item
	/// </summary>
	public class GUIWndCityContentionWarItem : _ATALUGUIBasicGridItemWnd<GUIMonoCityContentionWarItem>
	{
		public GUIWndCityContentionWarItem(GUIMonoCityContentionWarItem _wnd) : base(_wnd)
		{

		}

		public GUIWndSubCityHegemonyInfo wndMainCity;
		public GUIWndSubCityHegemonyInfo wndSubCityOne;
		public GUIWndSubCityHegemonyInfo wndSubCityTwo;

        protected override void _onWndInitDone()
        {
			if (null != wnd.monoMainCity)
			{
				wndMainCity = new GUIWndSubCityHegemonyInfo(wnd.monoMainCity);
			}
			if (null != wnd.monoSubCityOne)
			{
				wndSubCityOne = new GUIWndSubCityHegemonyInfo(wnd.monoSubCityOne);
			}
			if (null != wnd.monoSubCityTwo)
			{
				wndSubCityTwo = new GUIWndSubCityHegemonyInfo(wnd.monoSubCityTwo);
			}
		}

		protected override void _onShowWnd()
		{
			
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
		public void SetData(int _refMainCityId)
		{
			// Id 0 marks an empty row, and the panels keep whatever they showed before.
			if(_refMainCityId == 0)
			{
				return;
			}
			if(wndMainCity != null)
			{
				wndMainCity.SetData(Singleton<WorldMapCityMgr>.instance.WorldCityDic[_refMainCityId]);
				
			}
			// The table row is read even when neither sub city panel exists.
			RefData.GrandMapCity _refData = RefData.GrandMapCityTable.GrandMapCitysByKey(_refMainCityId);
			
			if (wndSubCityOne != null)
			{
				wndSubCityOne.SetData(Singleton<WorldMapCityMgr>.instance.WorldCityDic[_refData.SubCityId(0)]);
			}
			if (wndSubCityTwo != null)
			{
				wndSubCityTwo.SetData(Singleton<WorldMapCityMgr>.instance.WorldCityDic[_refData.SubCityId(1)]);
			}
		}

		/// <summary>
		/// 获取城主讨伐界面 教学箭头位置
		/// </summary>
		/// <returns></returns>
		public GameObject GetTutorialPosGo()
		{
			// The anchor is the main city's btnCityPos, or null when that panel or its object is
			// missing.
			if (wndMainCity != null)
			{
				if (null != wndMainCity.wnd)
				{
					return wndMainCity.wnd.btnCityPos;
				}
			}
			return null;
		}
	}


}

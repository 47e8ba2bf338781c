/*
 * An addition-layer window for one world city's grids. On init it wraps every city-layout prefab
 * and garrison-row prefab in sub-windows. RefreshWorldGridInfo must run first: it shows only the
 * layout whose list index equals the city's Occupy minus 3 and stores that index. While shown,
 * UPDATE_WORLDCITY_GRIDINFO messages reach UpdateGridInfo. It finds the city in WorldMapCityMgr
 * and passes it to RefreshGridInfo, which highlights the grid on the visible layout and fills the
 * labels and garrison rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	public class GUIWndWorldGridInfo : SLGBasicUIWnd<GUIWndWorldGridInfo, GUIMonoWorldGridInfo>
	{
        /// <summary>
        /// One sub-window per layout prefab; the list index is the city's Occupy minus 3.
        /// </summary>
        private List<GUIWndWorldGridCityInfo> _m_wGridCityInfoList;

        private List<GUIWndWorldGridGarrisonPlayerInfo> _m_wGarrisonPlayerInfoList;

        /// <summary>
        /// Index of the layout shown by the last RefreshWorldGridInfo, hidden again in _onHideWnd;
        /// it is 0 until set.
        /// </summary>
        private int _m_vCityIndex;

		public GUIWndWorldGridInfo()
		:base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get
			{
                return GUIMonoWorldGridInfo.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
                return GUIMonoWorldGridInfo.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
                return SLGGameResModule.instance;
			}
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
            // Rebuilt on every init; a null prefab list leaves it empty rather than null.
            _m_wGridCityInfoList = new List<GUIWndWorldGridCityInfo>();
            if (wnd.monoCityList != null)
            {
                for (int i = 0; i < wnd.monoCityList.Count; i++)
                {
                    _m_wGridCityInfoList.Add(new GUIWndWorldGridCityInfo(wnd.monoCityList[i]));
                }
            }
            _m_wGarrisonPlayerInfoList = new List<GUIWndWorldGridGarrisonPlayerInfo>();
            if (wnd.monoGarrisonPlayerList != null)
            {
                for (int i = 0; i < wnd.monoGarrisonPlayerList.Count; i++)
                {
                    _m_wGarrisonPlayerInfoList.Add(new GUIWndWorldGridGarrisonPlayerInfo(wnd.monoGarrisonPlayerList[i]));
                }
            }
            // The close button simply hides this window.
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
		}

		protected override void _onShowWnd()
		{
            // Registering on show and unregistering on hide means grid updates reach only a
            // visible window.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
		}

		protected override void _onHideWnd()
		{
            // Bounds check, since the index comes from Occupy and may exceed the layout count.
            if (_m_wGridCityInfoList != null && _m_wGridCityInfoList.Count > _m_vCityIndex)
            {
                _m_wGridCityInfoList[_m_vCityIndex].hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
		}

		protected override void _onReset()
		{
            if (_m_wGridCityInfoList.Count > 0)
            {
                _m_wGridCityInfoList.Clear();
            }
            if (_m_wGarrisonPlayerInfoList.Count > 0)
            {
                _m_wGarrisonPlayerInfoList.Clear();
            }
		}

		protected override void _onDiscard()
		{
            if (_m_wGridCityInfoList.Count > 0)
            {
                _m_wGridCityInfoList.Clear();
            }
            if (_m_wGarrisonPlayerInfoList.Count > 0)
            {
                _m_wGarrisonPlayerInfoList.Clear();
            }
            _m_wGridCityInfoList = null;
            _m_wGarrisonPlayerInfoList = null;
		}

        #region CallBack
        // 信息协议：接收城池章节地块信息
        private void UpdateGridInfo(object _params)
        {
            // The payload must be an SlgMsgGrid; any other type makes this cast throw.
            SlgMsgGrid msg = (SlgMsgGrid)_params;
            int cityId = msg.cityId;
            int gridId = msg.gridId;
            // Updates for cities not in WorldCityDic are ignored.
            if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(cityId))
            {
                RefreshGridInfo(Singleton<WorldMapCityMgr>.instance.WorldCityDic[cityId], gridId);
            }
        }
        #endregion

        // 设置章节地块信息
        private void RefreshGridInfo(WorldCityInfo _cityInfo, int _gridID)
        {
            // gridId is 1-based, so a list of 4 grids accepts ids up to 4.
            if (_cityInfo.gridInfoList == null || _cityInfo.gridInfoList.Count < _gridID)
            {
                return;
            }
            // Occupy 5 selects layout 2, the one shown by RefreshWorldGridInfo.
            if (_m_wGridCityInfoList.Count > _cityInfo.refData.Occupy-3)
            {
                _m_wGridCityInfoList[_cityInfo.refData.Occupy - 3].SetGridCity(_gridID);
            }
            // Converts the 1-based grid id to a list index.
            WorldCityGridInfo info = _cityInfo.gridInfoList[_gridID-1];
            // The language key joins Occupy and grid id; Occupy 5, grid 2 gives GridName_5_2.
            ALUGUICommon.setLabelTxt(wnd.txtGridName, SLGLanguageSqlite.instance.getLanguage("GridName_" + _cityInfo.refData.Occupy + "_" + _gridID));
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, Singleton<WorldMapCityMgr>.instance.GetBelongGuildString(info));
            // Shown as present/total; for example, 2/5.
            ALUGUICommon.setLabelTxt(wnd.txtArmyNum, info.npcTeamListNum + "/" + info.npcTeamNum);
            ALUGUICommon.setLabelTxt(wnd.txtArmyPower, _cityInfo.refDataLevel.ArmyPower);
            ALUGUICommon.setLabelTxt(wnd.txtGarrisonNum, info.playerTeamListNum + "/" + info.playerTeamNum);
            // Rows at or beyond playerTeamNum are hidden, and rows below it with no entry in
            // playerTeamList show as vacant. With playerTeamNum 3 and one player: row 0 is named,
            // rows 1–2 are empty, and the rest are hidden.
            for (int i = 0; i < _m_wGarrisonPlayerInfoList.Count; i++)
            {
                if(i >= info.playerTeamNum)
                {
                    _m_wGarrisonPlayerInfoList[i].hideWnd();
                }
                else
                {
                    _m_wGarrisonPlayerInfoList[i].showWnd();
                    if(i >= info.playerTeamList.Count)
                    {
                        _m_wGarrisonPlayerInfoList[i].SetGarrisonPlayer(string.Empty, 0);
                    }
                    else
                    {
                        _m_wGarrisonPlayerInfoList[i].SetGarrisonPlayer(info.playerTeamList[i].name, info.playerTeamList[i].power);
                    }
                }
            }
        }

        #region event
        private void OnClickBtnClose(GameObject _obj)
        {
            // Hiding also runs _onHideWnd, which unregisters the message handler.
            hideWnd();
        }
        #endregion

        // 刷新界面：传递世界大地图页签信息
        public void RefreshWorldGridInfo(WorldCityInfo _cityInfo)
        {
            ALUGUICommon.setLabelTxt(wnd.txtTitleName, SLGLanguageSqlite.instance.getLanguage(_cityInfo.refData.Name));
            ALUGUICommon.setLabelTxt(wnd.txtTitleLv, SLGLanguageSqlite.instance.getLanguage("Level", _cityInfo.level));
            for (int i = 0; i < _m_wGridCityInfoList.Count; i++)
            {
                // Only the layout matching Occupy minus 3 is shown; all others are hidden.
                if (_cityInfo.refData.Occupy - 3 == i)
                {
                    _m_vCityIndex = i;
                    _m_wGridCityInfoList[i].SetCityMap(_cityInfo.refData);
                    _m_wGridCityInfoList[i].showWnd();
                }
                else
                {
                    _m_wGridCityInfoList[i].hideWnd();
                }
            }
            // Only the Occupy 5 layout chooses a variant: goPrefab5 for a capital, goPrefab4 for
            // any other city type.
            if (_cityInfo.refData.Occupy == 5)
            {
                ALUGUICommon.setGameObjEnable(wnd.goPrefab5, _cityInfo.refData.CityType == SLGGame.RefData.EnumCityType.Capital);
                ALUGUICommon.setGameObjEnable(wnd.goPrefab4, _cityInfo.refData.CityType != SLGGame.RefData.EnumCityType.Capital);
            }
        }
	}
}

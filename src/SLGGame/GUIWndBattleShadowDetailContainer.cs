/*
 * Builds a list of castle level ranges. Each row stands for a run of consecutive
 * BuildingCastleTable rows that share one WarFeverTime, shows that time in whole minutes, and is
 * marked when the current castle level falls inside the run. The owning window calls
 * RefreshContainer on show and on level-up. Rows are created through addItemWnd and kept in
 * _m_wBattleShadowItemList, which _onWndInitDone creates and reset and discard clear.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndBattleShadowDetailContainer : _ATALUGUISubWndBasicContainer<GUIMonoBattleShadowDetailItem, GUIMonoBattleShadowDetailContainer, GUIWndBattleShadowDetailItem>
    {
        #region _m_wLineList
        private List<GUIWndBattleShadowDetailItem> _m_wBattleShadowItemList;
        #endregion
        public GUIWndBattleShadowDetailContainer(GUIMonoBattleShadowDetailContainer _containerMono) :
            base(_containerMono)
        { }

        #region _ATALUGUISubWndBasicContainer
        protected override GUIWndBattleShadowDetailItem _createItemWnd(GUIMonoBattleShadowDetailItem _itemMono)
        {
            return new GUIWndBattleShadowDetailItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_wBattleShadowItemList = new List<GUIWndBattleShadowDetailItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wBattleShadowItemList != null)
            {
                _m_wBattleShadowItemList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wBattleShadowItemList != null)
            {
                _m_wBattleShadowItemList.Clear();
            }
            _m_wBattleShadowItemList = null;
        }
        #endregion
        #region Show
        /// <summary>
        /// Turns a single-level run into one number: (4, 4) gives "4" and (2, 5) gives "2-5".
        /// </summary>
        private string GetLevelString(int _startLevel, int _endLevel)
        {
            if(_startLevel == _endLevel)
            {
                return _startLevel.ToString();
            }
            else
            {
                return StringUtil.StringBuild(_startLevel, "-", _endLevel);
            }
        }
        /// <summary>
        /// Treats the table row index as the castle level. Example: times 300, 300, 600 produce row
        /// 0, labelled "0-1" at 5 minutes, when index 2 changes the time; the block after the loop
        /// then adds "2" at 10 minutes.
        /// </summary>
        public void RefreshContainer()
        {
            int castleLength = BuildingCastleTable.Count;
            int tempTime = 0;
            int tempLv = 0;
            int showItemIndex = 0;
            BaseBuildingModel castleModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
            for (int i = 0;i < castleLength; i++)
            {
                BuildingCastle castleConfig = BuildingCastleTable.BuildingCastles(i);
                if (castleConfig.WarFeverTime != tempTime)
                {
                    // tempTime starts at 0, so a run whose time is 0 ends without producing a row.
                    // The last run is added after the loop whatever its time.
                    if (tempTime != 0)
                    {
                        // Labels are written only when a row is first created. Later refreshes
                        // reuse the existing rows and only update their state.
                        if(_m_wBattleShadowItemList.Count <= showItemIndex)
                        {
                            _m_wBattleShadowItemList.Add(addItemWnd());
                            // tempTime / 60 is integer division, so 90 seconds shows as 1 minute.
                            _m_wBattleShadowItemList[showItemIndex].RefreshItem(GetLevelString(tempLv, i - 1), 
                                StringUtil.StringBuild(tempTime / 60,SLGLanguageSqlite.instance.getLanguage("Time_Minutes")));
                        }
                        // Odd-numbered rows get the alternate style. The row is marked when the
                        // castle level lies in [tempLv, i), which are the levels of this run.
                        _m_wBattleShadowItemList[showItemIndex].RefreshItemState(showItemIndex % 2 == 1, castleModel.Level >= tempLv && castleModel.Level < i);
                        showItemIndex++;
                    }
                    
                    tempTime = castleConfig.WarFeverTime;
                    tempLv = i;
                }
            }

            if (_m_wBattleShadowItemList.Count <= showItemIndex)
            {
                _m_wBattleShadowItemList.Add(addItemWnd());
                _m_wBattleShadowItemList[showItemIndex].RefreshItem(GetLevelString(tempLv, castleLength - 1),
                    StringUtil.StringBuild(tempTime / 60, SLGLanguageSqlite.instance.getLanguage("Time_Minutes")));
            }
            // The final run reaches the last table index, so castleLength is the upper bound for
            // its highlight check.
            _m_wBattleShadowItemList[showItemIndex].RefreshItemState(showItemIndex % 2 == 1, castleModel.Level >= tempLv && castleModel.Level < castleLength);
            moveToTop();
        }
        #endregion
    }
}

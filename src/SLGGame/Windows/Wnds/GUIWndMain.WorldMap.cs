/*
 * Wires the world map controls of the main window. The minimap button opens the minimap window,
 * the castle button moves the map to the player's position, and leaving the map is handed to
 * WorldMapMgr.OnQuit.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主界面的大地图部分：小地图按钮、回到自己主城位置的按钮，回主城时离开大地图
    /// </summary>
    public partial class GUIWndMain
    {
        partial void _initWorldMapBtns()
        {
            ALUGUICommon.combineBtnClick(wnd.btnMiniMap, _onClickMiniMap);
            ALUGUICommon.combineBtnClick(wnd.BtnFocuseOnCastle, _onClickFocuseOnCastle);
        }

        /// <summary>
        /// Called by GoToMainCity before the city view is entered.
        /// </summary>
        partial void _quitWorldMap()
        {
            WorldMapMgr.instance.OnQuit();
        }

        private void _onClickMiniMap(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.showWnd();
        }

        private void _onClickFocuseOnCastle(GameObject _go)
        {
            WorldMapMgr.instance.GoToCoordinate(CharacterMgr.instance.Pos, false, false, false, WorldMapMgr.instance.GetPlayerCityOccupy());
        }
    }
}

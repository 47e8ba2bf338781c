/*
 * Updates the main window's coordinate labels from the grid cell at the screen centre. The go-home
 * button and arrow are shown only while the own city's screen position is off screen. The arrow's
 * z angle is the Atan2 of the vector from the centre ground point to the city, converted to
 * degrees, and the distance label shows the grid distance rounded to a whole number.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主界面上世界地图的坐标栏与回主城提示：坐标栏显示屏幕中心所在的格子；自己主城不在屏幕内时
    /// 显示回主城的按钮，箭头（point）从屏幕中心指向主城，旁边是到主城的格子距离。
    /// </summary>
    public partial class WorldMapMgr
    {
        partial void _refreshPointAndFouceTip(Vector2 _centre, Vector3 _centreGround)
        {
            GUIMonoMain _t_wnd = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd;
            // Nothing is updated unless the main window is open.
            if (null == _t_wnd)
                return;
            ALUGUICommon.setLabelTxt(_t_wnd.lbl_PosX, ((int)_centre.x).ToString());
            ALUGUICommon.setLabelTxt(_t_wnd.lbl_PosY, ((int)_centre.y).ToString());

            Vector2 _t_myCity = GetMyCityCentrePos();
            Vector2 _t_cityGround = GetArrayToScreenCoordinates(_t_myCity);
            bool _t_showTip = !WorldMapCameraControl.instance.IsInScreen(new Vector3(_t_cityGround.x, _t_cityGround.y, 0f));
            ALUGUICommon.setGameObjEnable(_t_wnd.BtnFocuseOnCastle, _t_showTip);
            ALUGUICommon.setGameObjEnable(_t_wnd.point, _t_showTip);
            if (!_t_showTip)
                return;
            // Example: a centre of (100, 100) and a city at (103, 104) give a distance of 5.
            ALUGUICommon.setLabelTxt(_t_wnd.lblDistance, Mathf.RoundToInt(WorldMapResource.instance.GetDistance(_centre, _t_myCity)).ToString());
            if (null != _t_wnd.point)
            {
                Vector2 _t_dir = _t_cityGround - new Vector2(_centreGround.x, _centreGround.y);
                // A city straight above the centre gives 90 degrees; a city to the left gives 180
                // degrees.
                _t_wnd.point.transform.localEulerAngles = new Vector3(0f, 0f, (float)System.Math.Atan2(_t_dir.y, _t_dir.x) * Mathf.Rad2Deg);
            }
        }
    }
}

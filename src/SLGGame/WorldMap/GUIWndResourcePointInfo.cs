/*
 * Fills the world-map label of the resource point at one grid cell: level, name looked up by
 * language key, and remaining store. The store is read from the simulated resource when it is
 * shown at that cell, otherwise from the resource dictionary. The self bubble and self flag show
 * when the resource manager reports a player id for that cell. Enemy, guild and ally markers are
 * always hidden.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上资源点的标签：等级、名字与剩余储量；自己的队伍在采集时显示自己的采集气泡与旗子。
    /// </summary>
    public class GUIWndResourcePointInfo : _ATALBasicUISubWnd<GUIMonoResourcePointInfo>
    {
        public GUIWndResourcePointInfo(GUIMonoResourcePointInfo _wnd)
            : base(_wnd)
        {
        }

        #region override
        protected override void _onWndInitDone()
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
        }

        protected override void _onDiscard()
        {
        }
        #endregion

        /// <summary>
        /// 格子 _pos 上的资源点（含模拟资源点）：等级 _lv、名字 _name（语言表的键）
        /// </summary>
        public void SetPointInfo(int _lv, string _name, Vector2 _pos)
        {
            ALUGUICommon.setLabelTxt(wnd.lblLv, _lv.ToString());
            ALUGUICommon.setLabelTxt(wnd.lblName, SLGLanguageSqlite.instance.GetLanguage(_name));

            WorldMapResource _t_res = WorldMapResource.instance;
            ResourceInfo _t_info = null;
            // When the simulated resource is shown at this cell, it takes priority over any
            // dictionary entry for the same cell.
            if (_t_res.showSimulateResource() && _t_res.simulateResourceVec == _pos)
                _t_info = _t_res.simulateResource;
            else
                _t_res.ResourceDic.TryGetValue(_pos, out _t_info);

            // 自己的队伍在这里采集
            bool _t_self = null != _t_res.GetResPlayerID((int)_pos.x, (int)_pos.y);
            ALUGUICommon.setGameObjEnable(wnd.goBubble, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.goBubbleSelf, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.goBubbleEnemy, false);
            ALUGUICommon.setGameObjEnable(wnd.goBubbleGuild, false);
            ALUGUICommon.setGameObjEnable(wnd.goFlagSelf, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.goFlagEnemy, false);
            ALUGUICommon.setGameObjEnable(wnd.goFlagAlly, false);
            ALUGUICommon.setGameObjEnable(wnd.goGuild, false);

            // With no record the store label is hidden rather than showing 0. Example: a store of
            // 1234.7 displays as 1234.
            ALUGUICommon.setGameObjEnable(wnd.txtCollectNum, null != _t_info);
            if (null != _t_info)
                ALUGUICommon.setLabelTxt(wnd.txtCollectNum, Mathf.FloorToInt(_t_info.Store));
        }
    }
}

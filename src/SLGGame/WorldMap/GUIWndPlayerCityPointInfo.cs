/*
 * Fills the world-map label of one player's main city from a city-user record: level,
 * guild-prefixed name, and a guild flag shown only when the guild id is nonzero. The prosperity
 * text and slider appear only when the record's uid is the current player's. Their values come
 * from the player's own prosperity model, not from the record.
 */
using GarvaFen;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上玩家主城的标签：主城等级与带公会简称的名字；自己的主城显示繁荣度。
    /// </summary>
    public class GUIWndPlayerCityPointInfo : _ATALBasicUISubWnd<GUIMonoPlayerCityPointInfo>
    {
        public GUIWndPlayerCityPointInfo(GUIMonoPlayerCityPointInfo _wnd)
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
        /// 显示玩家主城 _info
        /// </summary>
        public void SetPointInfo(GC2GS_WorldCityUserInfo _info)
        {
            // A null record returns before any widget is touched, so the label keeps whatever it
            // showed last.
            if (null == _info)
                return;
            ALUGUICommon.setLabelTxt(wnd.lblLv, _info.getCastleLevel());
            ALUGUICommon.setLabelTxt(wnd.lblName, TransitionUtil.GetNameWithGuildCode(_info.getGuildCode(), _info.getName()));
            ALUGUICommon.setGameObjEnable(wnd.imgGuildFlag, _info.getGuildId() != 0);

            // 只知道自己主城的繁荣度
            bool _t_self = _info.getUid() == CharacterMgr.instance.PlayerId;
            ALUGUICommon.setGameObjEnable(wnd.txtProsperity, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.sldProsperity, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.sldProsperityEnemy, false);
            // For other players the prosperity widgets are already hidden, so their text and
            // slider values are left unchanged.
            if (!_t_self)
                return;
            int _t_cur = ProsperityModel.instance.CurrentProsperity;
            int _t_max = ProsperityModel.instance.MaxProsperity;
            ALUGUICommon.setLabelTxt(wnd.txtProsperity, StringUtil.StringBuild(_t_cur, "/", _t_max));
            // Example: 300 of 1200 gives 0.25. A max of 0 or less shows an empty slider instead of
            // dividing. A current value above max is clamped to a full slider.
            if (null != wnd.sldProsperity)
                wnd.sldProsperity.value = _t_max <= 0 ? 0f : Mathf.Clamp01(_t_cur * 1f / _t_max);
        }
    }
}

/*
 * One reusable radar list row, filled by one of three SetData overloads for a monster, a resource
 * point or a player city. Each overload first records the kind and grid position, because the
 * position label and the go-to, view and share buttons all read those two fields later. Each
 * overload also shows or hides the monster-only extension block and the view button. Reset drops
 * the avatar texture so a reused row does not show the previous entry's image.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 雷达列表的一行：野怪（名字、等级、剩余队伍与刷新倒计时）、资源点（种类与等级）或玩家主城
    /// （名字、公会简称与主城等级），以及它的坐标。前往：关闭雷达，镜头去该格子并选中；
    /// 查看：野怪的详情；分享：分享该坐标。
    /// </summary>
    public class GUIWndRadarGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoRadarGridItem>
    {
        /// <summary>
        /// Null when the mono has no avatar image; every avatar call checks for this.
        /// </summary>
        private WCGGuiWndSprite _m_wAvatar;
        private RadarSearchType _m_eType;
        private Vector2 _m_vPos;

        public GUIWndRadarGridItem(GUIMonoRadarGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.imgAvatar)
                _m_wAvatar = new WCGGuiWndSprite(wnd.imgAvatar);
            ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickGoto);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
            ALUGUICommon.combineBtnClick(wnd.btnShare, OnClickShare);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wAvatar)
                _m_wAvatar.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wAvatar)
            {
                _m_wAvatar.discard();
                _m_wAvatar = null;
            }
        }

        /// <summary>
        /// 野怪
        /// </summary>
        public void SetData(MonsterInfo _info)
        {
            if (null == _info)
                return;
            // Kind and position must be stored before _setPos, which formats only from the stored
            // position.
            _m_eType = RadarSearchType.Monster;
            _m_vPos = _info.Pos;
            ALUGUICommon.setLabelTxt(wnd.lblName, SLGLanguageSqlite.instance.GetLanguage(_info.MonsterRef.NameKey));
            ALUGUICommon.setLabelTxt(wnd.lblGuildName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.lblLv, SLGLanguageSqlite.instance.getLanguage("Level", _info.MonsterRef.Level));
            ALUGUICommon.setLabelTxt(wnd.lblObjName, string.Empty);
            _setPos();
            // 剩余队伍数占满队的比例
            int _t_queueNum = _info.MonsterRef.QueueNum;
            ALUGUICommon.setGameObjEnable(wnd.goObjExtend, true);
            // Example: 3 of 5 queues left fills the bar to 0.6 and reads "3/5". A queue count of 0
            // shows an empty bar instead of dividing by zero.
            ALUGUICommon.setSliderScale(wnd.sldHpProgress, _t_queueNum == 0 ? 0f : _info.RemainNum / (float)_t_queueNum);
            ALUGUICommon.setLabelTxt(wnd.txtHp, StringUtil.StringBuild(_info.RemainNum, "/", _t_queueNum));
            // The countdown comes from one map-wide refresh time, so every monster row shows the
            // same value.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(WorldMapMgr.instance.MonsterRefreshTime));
            if (null != _m_wAvatar)
            {
                // Only the first icon entry is used. With no entries the old texture is dropped.
                if (_info.MonsterRef.IconLength > 0)
                    _m_wAvatar.setTexture(_info.MonsterRef.Icon(0).Value.MainId, _info.MonsterRef.Icon(0).Value.SubId);
                else
                    _m_wAvatar.discardTexture();
            }
            ALUGUICommon.setGameObjEnable(wnd.btnView, true);
        }

        /// <summary>
        /// 资源点
        /// </summary>
        public void SetData(ResourceInfo _info)
        {
            if (null == _info)
                return;
            _m_eType = RadarSearchType.Resource;
            _m_vPos = _info.Pos;
            // Converts between the two enums by member name, so a type whose name is missing from
            // MapObjectElement makes Enum.Parse throw.
            MapObjectElement _t_element = (MapObjectElement)Enum.Parse(typeof(MapObjectElement), _info.SourceRef.Type.ToString());
            ALUGUICommon.setLabelTxt(wnd.lblName, GroundMapObjectRef.GetObjectElementName(_t_element));
            ALUGUICommon.setLabelTxt(wnd.lblGuildName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.lblLv, SLGLanguageSqlite.instance.getLanguage("Level", _info.SourceRef.Level));
            ALUGUICommon.setLabelTxt(wnd.lblObjName, string.Empty);
            _setPos();
            ALUGUICommon.setGameObjEnable(wnd.goObjExtend, false);
            // The avatar comes from the ground-map record for RefId; an unknown id clears the
            // avatar.
            GroundMapObjectRef _t_ref = WorldMapMgr.instance.GetGroundMapObjectRef(_info.RefId);
            if (null != _m_wAvatar)
            {
                if (null != _t_ref)
                    _m_wAvatar.setTexture(_t_ref.sptMainId, _t_ref.sptSubId);
                else
                    _m_wAvatar.discardTexture();
            }
            ALUGUICommon.setGameObjEnable(wnd.btnView, false);
        }

        /// <summary>
        /// 玩家主城
        /// </summary>
        public void SetData(GC2GS.GC2GS_WorldCityUserInfo _info)
        {
            if (null == _info)
                return;
            _m_eType = RadarSearchType.Player;
            // Player cities carry separate x and y values, which are packed into the stored vector
            // here.
            _m_vPos = new Vector2(_info.getPosX(), _info.getPosY());
            ALUGUICommon.setLabelTxt(wnd.lblName, _info.getName());
            // 没有公会时不显示公会简称
            ALUGUICommon.setLabelTxt(wnd.lblGuildName, _info.getGuildId() != 0 ? StringUtil.StringBuild("[", _info.getGuildCode(), "]") : string.Empty);
            ALUGUICommon.setLabelTxt(wnd.lblLv, SLGLanguageSqlite.instance.getLanguage("Level", _info.getCastleLevel()));
            ALUGUICommon.setLabelTxt(wnd.lblObjName, string.Empty);
            _setPos();
            ALUGUICommon.setGameObjEnable(wnd.goObjExtend, false);
            // Player rows never have an avatar, so any image left on a reused row is cleared.
            if (null != _m_wAvatar)
                _m_wAvatar.discardTexture();
            ALUGUICommon.setGameObjEnable(wnd.btnView, false);
        }

        private void _setPos()
        {
            // Example: position (12, 34) reads "X:12, Y:34".
            ALUGUICommon.setLabelTxt(wnd.lblPos, StringUtil.StringBuild("X:", _m_vPos.x, ", Y:", _m_vPos.y));
        }

        private void OnClickGoto(GameObject _go)
        {
            // The radar closes before the camera moves to the stored position.
            SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance.hideWnd();
            WorldMapMgr.instance.GoToCoordinate(_m_vPos, true, false, true);
        }

        private void OnClickView(GameObject _go)
        {
            // Only monster rows act; the other kinds also hide this button.
            if (_m_eType != RadarSearchType.Monster)
                return;
            // The copy lets the callback, which runs once the info window is shown, use this row's
            // position even if the row is refilled in the meantime.
            Vector2 _t_pos = _m_vPos;
            SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd(() =>
            {
                SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(_t_pos);
            });
        }

        private void OnClickShare(GameObject _go)
        {
            // Passes the kind and position from the last SetData call.
            SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.OpenWnd(_m_vPos, _m_eType);
        }
    }
}

/*
 * Draws a guild flag from three sprites (frame, colour and icon), each selected by a main/sub id
 * pair. SetGuildFlag splits a packed string into the three pairs and hands them to the per-layer
 * setters. Each sprite wrapper exists only if its image widget is bound, and every setter skips a
 * missing one. Reset releases the loaded textures but keeps the wrappers for reuse, while discard
 * releases the wrappers too and clears them.
 */
using UnityEngine;
using GarvaFen;


// 公会徽章界面
namespace SLGGame
{
    public class GUIWndSubGuildFlag : _ATALBasicUISubWnd<GUIMonoSubGuildFlag>
    {
        // 公会标志贴图
        private WCGGuiWndSprite _m_wIconBg;
        private WCGGuiWndSprite _m_wIconColor;
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSubGuildFlag(GUIMonoSubGuildFlag _wnd)
            : base(_wnd)
        { }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgBg)
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.imgBg);
            }
            if (null != wnd.imgColor)
            {
                _m_wIconColor = new WCGGuiWndSprite(wnd.imgColor);
            }
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        /// <summary>
        /// Only textures are released here; the wrappers remain, so a later SetGuildFlag can load
        /// new ones.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discardTexture();
            }
            if (_m_wIconColor != null)
            {
                _m_wIconColor.discardTexture();
            }
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discard();
            }
            _m_wIconBg = null;

            if (_m_wIconColor != null)
            {
                _m_wIconColor.discard();
            }
            _m_wIconColor = null;

            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
        }

        // 更新公会旗帜框
        public void SetGuildFlagFrame(int _mainID, int _subID)
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.setTexture(_mainID, _subID);
            }
        }
        // 更新公会旗帜颜色
        public void SetGuildFlagColor(int _mainID, int _subID)
        {
            if (_m_wIconColor != null)
            {
                _m_wIconColor.setTexture(_mainID, _subID);
            }
        }

        // 更新公会旗帜图标
        public void SetGuildFlagIcon(int _mainID, int _subID)
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.setTexture(_mainID, _subID);
            }
        }

        // guild flag
        public void SetGuildFlag(string _guildFlagStr)
        {
            // A null string leaves the current flag as it was and logs nothing.
            if (_guildFlagStr == null)
            {
                return;
            }
            // Both ';' and ':' separate fields, so "1:2;3:4;5:6" gives six numbers: frame 1/2,
            // colour 3/4 and icon 5/6. Fields past the sixth are ignored.
            string[] guildFlag = _guildFlagStr.Split(';', ':');
            if (guildFlag.Length < 6)
            {
                Debug.LogError("公会旗帜图片传入字符串" + _guildFlagStr + "有误");
                return;
            }
            // Layers are set one at a time. If, for example, the fourth field is not a number, the
            // new frame is already applied, the colour and icon keep their old images, and the
            // error is logged.
            try
            {
                SetGuildFlagFrame(int.Parse(guildFlag[0]), int.Parse(guildFlag[1]));
                SetGuildFlagColor(int.Parse(guildFlag[2]), int.Parse(guildFlag[3]));
                SetGuildFlagIcon(int.Parse(guildFlag[4]), int.Parse(guildFlag[5]));
            }
            catch (System.Exception e)
            {
                Debug.LogError("公会旗帜图片赋值出错 ： " + e.Message);
            }
        }
    }
}

/*
 * Fills one row of the halo panel. SetHalo looks the halo up by id, puts its icon into a sprite
 * wrapper that is created once the row's controls are ready, writes the localized name and
 * description, and then shows the row. Reset unloads only the texture so the row can be filled
 * again; discard releases the wrapper itself.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 光环面板中的一条光环: 图标, 名字, 说明
    /// </summary>
    public class GUIWndHaloViewItem : _ATALBasicUISubWnd<GUIMonoHaloViewItem>
    {
        private WCGGuiWndSprite _m_wHaloIcon;

        public GUIWndHaloViewItem(GUIMonoHaloViewItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_wHaloIcon = new WCGGuiWndSprite(wnd.imgHaloIcon);
        }

        protected override void _onReset()
        {
            if (null != _m_wHaloIcon)
                _m_wHaloIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wHaloIcon)
            {
                _m_wHaloIcon.discard();
                _m_wHaloIcon = null;
            }
        }

        /// <summary>
        /// Call only after init, because the icon wrapper is created in _onWndInitDone and is used
        /// here without a check.
        /// </summary>
        public void SetHalo(int _haloId)
        {
            HaloDoc _t_halo = HaloDocTable.HaloDocsByKey(_haloId);
            _m_wHaloIcon.setTexture(_t_halo.HaloIcon.Value.MainId, _t_halo.HaloIcon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtHaloName, SLGLanguageSqlite.instance.GetLanguage(_t_halo.HaloName));
            ALUGUICommon.setLabelTxt(wnd.txtHaloDes, SLGLanguageSqlite.instance.GetLanguage(_t_halo.HaloIntroduce));
            showWnd();
        }
    }
}

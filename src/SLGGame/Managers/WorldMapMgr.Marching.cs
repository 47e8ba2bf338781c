/*
 * Holds the selected march ship and whether the camera follows it. Selecting a ship opens the
 * march info window with the owner's profile. For the player's own march the profile comes from
 * CharacterMgr; for an invader it comes from PlayerInvadeMgr, matched by uid and team id. Stopping
 * the follow keeps the selection, while cleaning drops both; the scene code cleans when the camera
 * is sent elsewhere or the map is left.
 */
namespace SLGGame
{
    /// <summary>
    /// 选中的行军：镜头跟随选中的船（ViewMarching）并打开它的行军信息，拖动地图时停止跟随，关闭行军信息时取消选中。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>选中的行军的船</summary>
        public MarchingAirShipMono SelectMarchingShowMono { get; private set; }
        /// <summary>镜头跟随选中的船</summary>
        public bool ViewMarching { get; private set; }

        /// <summary>
        /// 选中 _ship 并让镜头跟随它，打开它的行军信息（自己的，或来袭的玩家的）
        /// </summary>
        public void SetSelectMarchingAndStart(MarchingAirShipMono _ship)
        {
            SelectMarchingShowMono = _ship;
            // A null ship clears the selection and turns following off.
            ViewMarching = null != _ship;
            MarchInfo _t_info = null == _ship ? null : _ship.GetMarchingPathMono().MarchPathInfo;
            if (null == _t_info)
                return;
            CharacterMgr _t_me = CharacterMgr.instance;
            if (_t_info.uid == _t_me.PlayerId)
            {
                SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.OpenWnd(_t_info, _t_me.PlayerName, _t_me.HeadId, _t_me.GuildCode, _t_me.Power);
                return;
            }
            // For another player's ship, the window opens only if the invade list has an entry
            // with the same uid and team. Otherwise the ship stays selected and followed, but no
            // window opens.
            PlayerInvadeInfo _t_invade = PlayerInvadeMgr.instance.playerInvadeList.Find(_p => _p.uid == _t_info.uid && _p.teamId == _t_info.teamId);
            if (null != _t_invade)
                SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.OpenWnd(_t_info, _t_invade.name, _t_invade.icon, _t_invade.guildCode, _t_invade.power);
        }

        /// <summary>
        /// 停止跟随（仍然选中）
        /// </summary>
        public void StopShowMarching()
        {
            ViewMarching = false;
        }

        /// <summary>
        /// Connects the partial hook called by OnQuit and GoToCoordinate to the public
        /// CleanShowMarching method.
        /// </summary>
        partial void _cleanShowMarching()
        {
            CleanShowMarching();
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void CleanShowMarching()
        {
            SelectMarchingShowMono = null;
            ViewMarching = false;
        }
    }
}

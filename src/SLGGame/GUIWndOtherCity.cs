/*
 * Implements the title bar of the window shown while viewing another player's city. When shown, it
 * reads the viewed player's info from OtherPlayerCityBuildingMgr and writes the name label,
 * prefixing "[guildCode]" when the player has a guild. Closing first tells the manager to hide the
 * other player's city buildings, then hides this window.
 */
namespace SLGGame {
    using GarvaFen;
    using System;
    using UnityEngine;

    public class GUIWndOtherCity : SLGBasicUIWnd<GUIWndOtherCity, GUIMonoOtherCity> {
        public GUIWndOtherCity() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            Singleton<OtherPlayerCityBuildingMgr>.instance.HideOtherPlayerCityBuilding();
            this.hideWnd();
        }

        protected override string _monoAssetPath =>
            GUIMonoOtherCity.assetPath;

        protected override string _monoObjName =>
            GUIMonoOtherCity.objName;

        protected override GarvaFen.ALResourceCore _resourceCore =>
            SLGGameResModule.instance;
        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            // When no player info is loaded, the label keeps whatever text it had before.
            if (Singleton<OtherPlayerCityBuildingMgr>.instance.OtherPlayerInfo != null)
            {
                // The guild check uses guildName, but the prefix shows guildCode. For example,
                // code "ABC" and name "Player1" display "[ABC]Player1".
                if (!string.IsNullOrEmpty(Singleton<OtherPlayerCityBuildingMgr>.instance.OtherPlayerInfo.guildName))
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.playerNameTxt, "[" + Singleton<OtherPlayerCityBuildingMgr>.instance.OtherPlayerInfo.guildCode + "]" + Singleton<OtherPlayerCityBuildingMgr>.instance.OtherPlayerInfo.name);
                }
                else
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.playerNameTxt, Singleton<OtherPlayerCityBuildingMgr>.instance.OtherPlayerInfo.name);
                }
            }
        }

        protected override void _onWndInitDone()
        {
            if (null != base.wnd)
            {
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.closeBtn, new Action<GameObject>(this.OnClickCloseBtn));
            }
        }
    }
}

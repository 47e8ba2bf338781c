/*
 * Draws one world city as a marker on the mini map, with its name, level, ownership background,
 * battle marker, and guild tag and flag. RefreshCityInfo has to supply the city first, because the
 * message handlers and the click handler dereference it. While shown, the marker listens for
 * city-info updates, which reload matching cities from WorldMapCityMgr, and for mini-map scale
 * changes. A scale change counter-scales the marker and picks which parts are visible, with
 * villages handled separately through RefreshVillage. The subscriptions are removed in _onDiscard
 * rather than on hide.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using System.Security;


namespace SLGGame
{
	public class GUIWndMiniCity : _ATALBasicUISubWnd<GUIMonoMiniCity>
	{
        #region private data member

        /// <summary>
        /// City drawn by this marker, set by RefreshCityInfo and replaced by UpdateWorldCityInfo
        /// when its sid matches.
        /// </summary>
        private WorldCityInfo _m_vCityInfo = null;
        
        /// <summary>
        /// Flag sprite wrapper, created only when the prefab has an icon image, so every use checks
        /// it for null.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon = null;

		#endregion	// private data member

		#region base override
		
		public GUIWndMiniCity(GUIMonoMiniCity _wnd) : base(_wnd) { }
		
		protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;

            if (null != wnd.imgIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);

            ALUGUICommon.combineBtnClick(this.wnd.btnCity, this.OnClickCity);
        }

		protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, this.UpdateWorldCityInfo);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, this.UpdateScale);
        }

        protected override void _onHideWnd()
        {
        }
		
		protected override void _onReset()
        {
            // Reset frees only the icon's texture and keeps the wrapper for reuse. _onDiscard
            // releases the wrapper itself.
            if (null != this._m_wIcon)
                this._m_wIcon.discardTexture();
        }

		protected override void _onDiscard()
        {
            if (null != this._m_wIcon)
                this._m_wIcon.discard();
            this._m_wIcon = null;

            // Unsubscribing happens here, not in _onHideWnd, so a hidden marker still receives
            // both messages until it is discarded.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, this.UpdateWorldCityInfo);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, this.UpdateScale);
        }
		
		#endregion	// base override

        #region private methods
        private void UpdateWorldCityInfo(System.Object _obj)
        {
            // The payload is a boxed int city id, and the unboxing cast requires exactly an int.
            int id = (int)_obj;
            if (id == this._m_vCityInfo.sid)
            {
                // Fetches the newest record from the manager's dictionary instead of keeping the
                // old object, then redraws.
                this._m_vCityInfo = SLGGame.Singleton<SLGGame.WorldMapCityMgr>.instance.WorldCityDic[id];
                RefreshCityInfo(this._m_vCityInfo);
            }
        }

        public void UpdateScale(System.Object _obj)
        {
            float miniMapScale = MiniWorldMapMgr.instance.miniMapScale;
            // Counter-scales against the map zoom so the marker keeps its on-screen size. For
            // example, a zoom of 2 gives a local scale of 0.5.
            ALUGUICommon.setUIObjScale(wnd.gameObject, 1f / miniMapScale);
            // Three zoom bands are tested in order: below the long threshold the whole marker is
            // hidden, and the middle threshold splits the other two.
            if (miniMapScale < DmConstant.MiniMapLongScale)
            {
                ALUGUICommon.setGameObjEnable(wnd.gameObject, false);
            }
            else if (miniMapScale < DmConstant.MiniMapMiddleScale)
            {
                // In the middle band, non-village markers show without their name and village
                // markers are hidden, with the guild parts of a village switched off as well.
                ALUGUICommon.setGameObjEnable(wnd.gameObject, _m_vCityInfo.refData.CityType != RefData.EnumCityType.village);
                ALUGUICommon.setGameObjEnable(wnd.goExt, _m_vCityInfo.refData.CityType != RefData.EnumCityType.village);
                ALUGUICommon.setGameObjEnable(wnd.goName, false);
                RefreshVillage(false);
            }
            else
            {
                // In the top band, every marker shows, names appear only for non-villages, and
                // villages get their guild parts back.
                ALUGUICommon.setGameObjEnable(wnd.gameObject, true);
                ALUGUICommon.setGameObjEnable(wnd.goExt, true);
                ALUGUICommon.setGameObjEnable(wnd.goName, _m_vCityInfo.refData.CityType != RefData.EnumCityType.village);
                RefreshVillage(true);
            }
        }

        private void OnClickCity(GameObject _go)
        {
            // Passes this city to the mini-map manager as the clicked target.
            MiniWorldMapMgr.instance.RefreshClickPos(this._m_vCityInfo);
        }

        private void RefreshVillage(bool _show)
        {
            // Only villages are changed here. Other cities keep the guild display set by
            // RefreshCityInfo.
            if (this._m_vCityInfo.refData.CityType != RefData.EnumCityType.village)
            {
                return;
            }
            // A village shows its guild background, flag frame and tag only when it is owned and
            // _show is true. For example, an owned village in the middle band hides all three.
            ALUGUICommon.setGameObjEnable(wnd.goGuildBg, _m_vCityInfo.ownGuildId != 0 && _show);
            if (null != wnd.imgIcon)
                ALUGUICommon.setGameObjEnable(wnd.imgIcon.transform.parent.gameObject, _m_vCityInfo.ownGuildId != 0 && _show);

            if (_m_vCityInfo.ownGuildId != 0 && _show)
            {
                ALUGUICommon.setGameObjEnable(wnd.txtGuild, true);
                ALUGUICommon.setLabelTxt(wnd.txtGuild, StringUtil.StringBuild("[", this._m_vCityInfo.guildCode, "]"));

                if (null != this._m_wIcon)
                {
                    TransitionUtil.SetGuildFlagIcon(_m_vCityInfo.flagInfo, this._m_wIcon);
                    this._m_wIcon.showWnd();
                }
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.txtGuild, false);

                if (null != this._m_wIcon)
                    this._m_wIcon.hideWnd();
            }
        }

        public void RefreshCityInfo(WorldCityInfo _city)
        {
            this._m_vCityInfo = _city;

            ALUGUICommon.setLabelTxt(this.wnd.lblName, SLGLanguageSqlite.instance.getLanguage(_city.refData.Name));
            ALUGUICommon.setLabelTxt(this.wnd.lblLv, _city.level.ToString());
            // A zero ownGuildId marks an unowned city, and exactly one of the two backgrounds is
            // shown.
            ALUGUICommon.setGameObjEnable(this.wnd.goBg, _city.ownGuildId == 0);
            ALUGUICommon.setGameObjEnable(this.wnd.goGuildBg, _city.ownGuildId != 0);
            ALUGUICommon.setGameObjEnable(this.wnd.goBattle, _city.state == WorldCityState.Battle);
            if (_city.ownGuildId != 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.txtGuild, true);
                // The guild code is wrapped in brackets. For example, a code of ABC shows "[ABC]".
                ALUGUICommon.setLabelTxt(wnd.txtGuild, StringUtil.StringBuild("[", _city.guildCode, "]"));

                if (null != this._m_wIcon)
                {
                    TransitionUtil.SetGuildFlagIcon(_city.flagInfo, this._m_wIcon);
                    this._m_wIcon.showWnd();
                }
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.txtGuild, false);

                // An unowned city hides both the tag and the flag, so nothing is left over from a
                // previous owner.
                if (null != this._m_wIcon)
                    this._m_wIcon.hideWnd();
            }
        }
        #endregion
	}
}

/*
 * Builds the kingdom personal-title window: once the mono is ready it wraps the container, the
 * icon and king sprites and the attribute widgets, draws the fixed title from table row 0 a single
 * time, and wires the close button. Showing subscribes to UPDATE_SERVER_KING and redraws the king
 * section, and hiding unsubscribes, so king updates reach it only while it is visible. Each king
 * redraw ends by asking the container to refresh its personal-title rows. Reset drops shown
 * textures but keeps the wrappers for reuse, while discard releases every wrapper and nulls the
 * fields.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 个人头衔(internal gui wnd)
    /// </summary>
    public class GUIWndKingdomPersonalTitle : SLGBasicUIWnd<GUIWndKingdomPersonalTitle, GUIMonoKingdomPersonalTitle>
    {
        /// <summary>
        /// Created only when the mono exposes a container mono; otherwise it stays null and
        /// RefershPersonalTitle does nothing.
        /// </summary>
        private GUIWndKingdomPersonalTitleContainer _m_wGUIWndKingdomPersonalTitleContainer;

        private WCGGuiWndSprite _m_wIcon;
        private WCGGuiWndSprite _m_wKing;
        /// <summary>
        /// One wrapper per attribute widget in the mono, kept in mono order; RefreshTitle fills
        /// them by buff index.
        /// </summary>
        private List<GUIWndAttribute> _m_wAttrList;

        public GUIWndKingdomPersonalTitle() : base(GarvaFen.EALUIWndLayer.ADDITION){}

        #region ALBasicHotFixWnd override
        //--------------------------

        protected override string _monoAssetPath
        {
            get { return GUIMonoKingdomPersonalTitle.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoKingdomPersonalTitle.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // If the mono is missing nothing is built and the fields stay null, which is why later
            // methods null-check each wrapper.
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.KingdomPersonalTitleContainerMono)
            {
                _m_wGUIWndKingdomPersonalTitleContainer = new GUIWndKingdomPersonalTitleContainer(wnd.KingdomPersonalTitleContainerMono);
            }
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            if (null != wnd.imgKing)
            {
                _m_wKing = new WCGGuiWndSprite(wnd.imgKing);
            }

            // The list is created even when the mono has no attribute widgets, so the loops in
            // RefreshTitle and reset see an empty list instead of null.
            _m_wAttrList = new List<GUIWndAttribute>();
            if (null != wnd.attrList)
            {
                for (int i = 0; i < wnd.attrList.Count; i++)
                {
                    _m_wAttrList.Add(new GUIWndAttribute(wnd.attrList[i]));
                }
            }

            // The title comes from static table data, so it is drawn once here, unlike the king
            // section, which is redrawn on every show.
            RefreshTitle();

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);

        }

        protected override void _onShowWnd()
        {
            // Registration on show is paired with unregistration in _onHideWnd; both must stay
            // balanced so a hidden window gets no king updates.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING , UpdateKing);

            // The king may have changed while the window was hidden, so the section is redrawn on
            // every show.
            RefreshKing();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
        }

        protected override void _onReset()
        {
            if (null != _m_wGUIWndKingdomPersonalTitleContainer)
            {
                _m_wGUIWndKingdomPersonalTitleContainer.resetWnd();
            }
            if (null != _m_wIcon)
            {
                _m_wIcon.discardShowTexture();
            }
            if (null != _m_wKing)
            {
                _m_wKing.discardShowTexture();
            }
            if (null != _m_wAttrList)
            {
                for (int i = 0; i < _m_wAttrList.Count; i++)
                {
                    _m_wAttrList[i].resetWnd();
                }
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGUIWndKingdomPersonalTitleContainer)
            {
                _m_wGUIWndKingdomPersonalTitleContainer.discard();
                _m_wGUIWndKingdomPersonalTitleContainer = null;
            }
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
            if (null != _m_wKing)
            {
                _m_wKing.discard();
                _m_wKing = null;
            }
            if (null != _m_wAttrList)
            {
                for (int i = 0; i < _m_wAttrList.Count; i++)
                {
                    _m_wAttrList[i].discard();
                }
                _m_wAttrList.Clear();
                _m_wAttrList = null;
            }
        }

        #endregion


        #region Method
        /// <summary>
        /// The message payload is ignored; any king update redraws the whole king section and the
        /// title list.
        /// </summary>
        private void UpdateKing(object _obj)
        {
             RefreshKing();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void RefreshTitle()
        {
            // Row 0 is the title drawn beside the king sprite; the container's loop starts at row
            // 1, so this row never appears in the list.
            GrandMapTitle _t = GrandMapTitleTable.GrandMapTitles(0);
            if (null != _m_wKing)
            {
                _m_wKing.setTexture(_t.Icon(0).Value.MainId, _t.Icon(0).Value.SubId);
            }
            if (null != _m_wAttrList)
            {
                // Fills as many widgets as both counts allow: with 3 buffs and 5 widgets, widgets
                // 0 to 2 are filled and shown and the next loop hides 3 and 4; with 6 buffs and 5
                // widgets the sixth buff is skipped and the hide loop does not run.
                for (int i = 0; i < _t.TitleBuffIdListLength
                && i < _m_wAttrList.Count; i++)
                {
                    TransitionUtil.SetScienceAttrbute(_m_wAttrList[i]
                        , _t.TitleBuffIdList(i).Value.SciencePlusId
                        , _t.TitleBuffIdList(i).Value.SciencePlusType);
                    _m_wAttrList[i].showWnd();
                }
                for (int i = _t.TitleBuffIdListLength; i < _m_wAttrList.Count; i++)
                {
                    _m_wAttrList[i].hideWnd();
                }
            }
            ALUGUICommon.setLabelTxt(wnd.txtPlayerTitle, SLGLanguageSqlite.instance.getLanguage(_t.NameKey));
        }

        /// <summary>
        /// A null PlayerKing means there is no king. That hides the icon and shows the "TitleEmpty"
        /// text; a king shows the icon again.
        /// </summary>
        private void RefreshKing()
        {
            PlayerBaseInfo _info = Singleton<PlayerTitleMgr>.instance.PlayerKing;
            if (null != _info)
            {
                if (null != _m_wIcon)
                {
                    _m_wIcon.setTexture(_info.icon);
                    _m_wIcon.showWnd();
                }
                // The guild prefix is added only for a nonzero guildId, so guild code G and name N
                // give "[G] N", while a king without a guild gets an empty label.
                ALUGUICommon.setLabelTxt(wnd.txtGuild, _info.guildId != 0 ?
                    StringUtil.StringBuild("[", _info.guildCode, "] ", _info.name) : string.Empty);
            }
            else
            {
                if (null != _m_wIcon)
                {
                    _m_wIcon.hideWnd();
                }
                ALUGUICommon.setLabelTxt(wnd.txtGuild, SLGLanguageSqlite.instance.getLanguage("TitleEmpty"));
            }

            // The list is redrawn after every king change because each row's add and cancel
            // controls depend on whether the local player is king.
            RefershPersonalTitle();
        }

        private void RefershPersonalTitle()
        {
            if (null != _m_wGUIWndKingdomPersonalTitleContainer)
            {
                _m_wGUIWndKingdomPersonalTitleContainer.RefreshContainer();
            }
        }
	 
	
	    #endregion
    }
}

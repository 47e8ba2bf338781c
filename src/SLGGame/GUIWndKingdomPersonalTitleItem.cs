/*
 * One row of the personal-title list. RefreshItem stores the title id and buff flag and draws the
 * title icon, buff attributes, name and good or bad background. RefreshPlayer shows either the
 * holder or an empty slot and toggles the add marker and cancel button by whether the local player
 * is king. While shown, the row listens for UPDATE_PLAYER_TITLE and re-reads the holder of its own
 * title. The cancel button asks for confirmation and then requests removal. The player slot, when
 * empty and the player is king, either shows the remaining cooldown or records the selection and
 * opens the select window.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame {
    public class GUIWndKingdomPersonalTitleItem : _ATALBasicUISubWnd<GUIMonoKingdomPersonalTitleItem>
    {
        private WCGGuiWndSprite _m_wPlayerTitle;
        private WCGGuiWndSprite _m_wIcon;
        private List<GUIWndAttribute> _m_wAttrList;

        /// <summary>
        /// Set by RefreshItem and used by the message filter, the cancel request and the selection;
        /// it is 0 until RefreshItem runs.
        /// </summary>
        private int _m_vTitleID;
        private bool _m_vIsBuff;
        /// <summary>
        /// Holder from the last RefreshPlayer; null marks an empty slot, the only state in which
        /// OnClickPlayer acts.
        /// </summary>
        private PlayerBaseInfo _m_vPlayerInfo;

        public GUIWndKingdomPersonalTitleItem(GUIMonoKingdomPersonalTitleItem _wnd) : base(_wnd){}

        #region _ATALBasicUISubWndItem override
        //----------------------------

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgPlayerTitle)
            {
                _m_wPlayerTitle = new WCGGuiWndSprite(wnd.imgPlayerTitle);
            }
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            _m_wAttrList = new List<GUIWndAttribute>();
            if (null != wnd.attrList)
            {
                for (int i = 0; i < wnd.attrList.Count; i++)
                {
                    _m_wAttrList.Add(new GUIWndAttribute(wnd.attrList[i]));
                }
            }

            ALUGUICommon.combineBtnClick(wnd.btnCancle, OnClickCancle);
            ALUGUICommon.combineBtnClick(wnd.btnPlayer, OnClickPlayer);
        }

        protected override void _onShowWnd()
        {
            // Subscribed on show and removed on hide, so hidden rows ignore title updates.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_TITLE, UpdatePlayerTitle);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_TITLE, UpdatePlayerTitle);
        }

        protected override void _onReset()
        {
            if (null != _m_wPlayerTitle)
            {
                _m_wPlayerTitle.discardShowTexture();
            }
            if (null != _m_wIcon)
            {
                _m_wIcon.discardShowTexture();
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
            if (null != _m_wPlayerTitle)
            {
                _m_wPlayerTitle.discard();
                _m_wPlayerTitle = null;
            }
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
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
        private void UpdatePlayerTitle(object _obj)
        {
            // The payload must be an SlgMsgInt; any other object throws InvalidCastException at
            // this cast.
            SlgMsgInt _msg = (SlgMsgInt)_obj;
            // A value of -1 refreshes every row, and any other value refreshes only the row with
            // that title id; for example, 5 updates just the row whose _m_vTitleID is 5.
            if (_msg.value == -1 || _msg.value == _m_vTitleID)
            {
                RefreshPlayer(Singleton<PlayerTitleMgr>.instance.GetOwnTitlePlayer(_m_vTitleID));
            }
        }

        private void OnClickCancle(GameObject _go)
        {
            // The cancel request is sent only from the confirm callback, which reads _m_vTitleID
            // when the user confirms.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("KingTitleCancleConfirm")
                , delegate
                {
                    Singleton<PlayerTitleMgr>.instance.ReqCancleTitle(_m_vTitleID);
                });
        }

        private void OnClickPlayer(GameObject _go)
        {
            if (null == _m_vPlayerInfo)
            {
                if (Singleton<PlayerTitleMgr>.instance.IsPlayerKing())
                {
                    int _nCdTime = Singleton<PlayerTitleMgr>.instance.GetTitleCDTime(_m_vTitleID);
                    // A positive cooldown in seconds blocks the selection; TimeUtil formats it
                    // into the KingSetTitle_1 text and the click ends there.
                    if (_nCdTime > 0)
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                        SLGLanguageSqlite.instance.getLanguage("KingSetTitle_1"
                        , TimeUtil.ConvertSecondsToFormatStringHMS(_nCdTime))); 
                        return;
                    }
                    // The id and buff flag are stored on the shared PlayerTitleMgr before the
                    // select window opens; goGoodBg's active state was set from IsBuff in
                    // RefreshItem.
                    Singleton<PlayerTitleMgr>.instance.selectTitleID = _m_vTitleID;
                    Singleton<PlayerTitleMgr>.instance.selectTitleIsBuff = wnd.goGoodBg.activeSelf;
                    SLGBasicUIWnd<GUIWndKingdomPersonalTitleSelect, GUIMonoKingdomPersonalTitleSelect>
                        .instance.OpenWindow(_m_vIsBuff);
                }
            }
        }

        public void RefreshItem(GrandMapTitle _title)
        {
            _m_vTitleID = _title.Id;
            _m_vIsBuff = _title.IsBuff;
            if (null != _m_wPlayerTitle)
            {
                _m_wPlayerTitle.setTexture(_title.Icon(0).Value.MainId, _title.Icon(0).Value.SubId);
            }

            // Same bound as the parent window: only min(buff count, widget count) widgets are
            // filled, and the rest are hidden below.
            for (int i = 0; i < _title.TitleBuffIdListLength && i < _m_wAttrList.Count; i++)
            {
                TransitionUtil.SetScienceAttrbute(_m_wAttrList[i]
                    , _title.TitleBuffIdList(i).Value.SciencePlusId
                    , _title.TitleBuffIdList(i).Value.SciencePlusType);
                _m_wAttrList[i].showWnd();
            }
            for (int i = _title.TitleBuffIdListLength; i < _m_wAttrList.Count; i++)
            {
                _m_wAttrList[i].hideWnd();
            }

            ALUGUICommon.setLabelTxt(wnd.txtPlayerTitle, SLGLanguageSqlite.instance.getLanguage(_title.NameKey));
            // Exactly one of the two backgrounds is active, chosen by IsBuff.
            ALUGUICommon.setGameObjEnable(wnd.goGoodBg, _title.IsBuff);
            ALUGUICommon.setGameObjEnable(wnd.goBadBg, !_title.IsBuff);
        }

        public void RefreshPlayer(PlayerBaseInfo _info)
        {
            _m_vPlayerInfo = _info;
            // King status is read on each refresh, so the parent's king redraw, which refreshes
            // every row, updates these controls.
            bool _bIsKing = Singleton<PlayerTitleMgr>.instance.IsPlayerKing();

            if (null == _info)
            {
                if (null != _m_wIcon)
                {
                    _m_wIcon.hideWnd();
                }
                ALUGUICommon.setLabelTxt(wnd.txtGuild, string.Empty);
                // An empty slot shows the add marker only to the king, and there is nothing to
                // cancel.
                ALUGUICommon.setGameObjEnable(wnd.goAdd, _bIsKing);

                ALUGUICommon.setGameObjEnable(wnd.btnCancle, false);
            }
            else
            {
                if (null != _m_wIcon)
                {
                    _m_wIcon.showWnd();
                    _m_wIcon.setTexture(_info.icon);
                }
                ALUGUICommon.setLabelTxt(wnd.txtGuild, TransitionUtil.GetPlayerNameWithGuildCode(_info));
                ALUGUICommon.setGameObjEnable(wnd.goAdd, false);

                // An occupied slot offers cancel only to the king.
                ALUGUICommon.setGameObjEnable(wnd.btnCancle, _bIsKing);
            }
        }
	 
	
	    #endregion
    }
}

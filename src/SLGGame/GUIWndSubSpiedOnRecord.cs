/*
 * Fills one spied-on record row: the scout's name, guild code and icon, site level, type and
 * coordinates, time, an unread marker and a description. The description text depends on the
 * report type and the site. The view button opens the player info window for the stored uid. The
 * goto button hides this window and the mail list, then moves the world map to the mail's
 * coordinate. Refreshing an unread mail sends a read-mail message carrying its sId.
 */
using GarvaFen;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndSubSpiedOnRecord : _ATALBasicUISubWnd<GUIMonoSubSpiedOnRecord>
    {
        private WCGGuiWndSprite _m_sIcon;

        /// <summary>
        /// Stored at refresh so OnClickView can open that player's info.
        /// </summary>
        private long _m_vUid;

        /// <summary>
        /// Stored at refresh so OnClickPosGoto knows the target coordinate.
        /// </summary>
        private MailInfo _m_MailInfo;

        public GUIWndSubSpiedOnRecord(GUIMonoSubSpiedOnRecord _wnd)
            : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            if (null != wnd.imgIcon)
            {
                this._m_sIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
            ALUGUICommon.combineBtnClick(wnd.btnPosGoto, OnClickPosGoto);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {

            if (null != _m_sIcon)
            {
                this._m_sIcon.discardShowTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_sIcon)
            {
                this._m_sIcon.discard();
                this._m_sIcon = null;
            }
        }

        private void OnClickPosGoto(UnityEngine.GameObject _go)
        {
            SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.hideWnd();
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.hideWnd();
            // Both windows are hidden before the map moves.
            Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_m_MailInfo.coordinate.x , _m_MailInfo.coordinate.y),true,false,true,1);
        }

        private void OnClickView(UnityEngine.GameObject _go)
        {
            SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_m_vUid);
        }


        public void RefreshRecord(MailInfo _info)
        {
            _m_MailInfo = _info;

            // The scout's uid comes with the mail's player info.
            _m_vUid = _info.playerInfo.uid;

            // The new marker shows while the mail is unread.
            ALUGUICommon.setGameObjEnable(wnd.goNew, !_info.isRead);


            // A site level of 0 or below leaves the label empty; level 5 shows the "Level1" text
            // followed by 5.
            wnd.txtLv.setLabelTxt((_info.siteLv>0) ? StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _info.siteLv) : string.Empty);

            // siteType is converted by name. ToString then Enum.Parse maps it into
            // MapObjectElement, so the name must exist in both enums or Parse throws.
            wnd.txtType.setLabelTxt(GroundMapObjectRef.GetObjectElementName((MapObjectElement)Enum.Parse(typeof(MapObjectElement), _info.siteType.ToString())));

            wnd.txtPos.setLabelTxt(StringUtil.StringBuild("X : ",_info.coordinate.x.ToString(),
                                                        " Y : ", _info.coordinate.y.ToString()));

            // Uses a 24-hour clock, year first.
            wnd.txtTime.setLabelTxt(_info.sTime.ToString("yyyy/MM/dd HH:mm:ss"));

            wnd.txtName.setLabelTxt(TransitionUtil.GetNameWithGuildCode(_info.playerInfo.GuildCode , _info.playerInfo.Name));


            if (null != _m_sIcon)
            {
                _m_sIcon.setTexture(_info.playerInfo.Icon);
            }

            // The revenge tip shows only for RevengeReport mails.
            wnd.goRevengeTip.setGameObjEnable(_info.mailMultiType == MailMultiType.RevengeReport);

            string _contentText = string.Empty;
            // SpiedOnReport on a City picks BeInvestigateContent2 or 4, and on any other site
            // picks BeInvestigateContent1. Every other multi type, including RevengeReport, uses
            // CoordinatesConfirm1.
            if (_info.mailMultiType == MailMultiType.SpiedOnReport)
            {
                if (_info.siteType == EnumMapObjectElement.City)
                {
                    // For city sites, the text depends on whether the mail's allyId equals 1.
                    _contentText = _info.allyId == 1 
                        ?  "BeInvestigateContent2" :  "BeInvestigateContent4";
                }
                else
                {
                    _contentText = "BeInvestigateContent1";
                }
            }
            else
            {
                _contentText = "CoordinatesConfirm1";
            }
            wnd.txtDes.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage(_contentText));

            // isRead is not changed here, so the new marker above keeps its state until the mail
            // info is updated elsewhere.
            if (!_info.isRead)
            {
                WCGGSClientListener.instance.sendMesByLog(
                    GCWriter_011_003_ReadMail.make_011_003_ReadMail(_info.sId));
            }
        }
    }
}

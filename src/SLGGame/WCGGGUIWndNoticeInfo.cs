/*
 * Displays one notice entry: a title, and a body that is either plain text or a picture downloaded
 * from a URL. setNoticeContent switches which content object is visible. For pictures, it starts a
 * coroutine on the view that assigns the downloaded texture, and _onDiscard later destroys that
 * texture.
 */
using GarvaFen;
using UnityEngine;
using System.Collections;

namespace SLGGame
{
    public class WCGGGUIWndNoticeInfo : _ATALBasicUISubWnd<WCGGGUIMonoNoticeInfo>
    {
        private WWW www;
        
        public WCGGGUIWndNoticeInfo(WCGGGUIMonoNoticeInfo _wnd) : base(_wnd)
        {
        }

        protected sealed override void _onShowWnd()
        {
        }
        
        protected sealed override void _onHideWnd(){
            
        }
        
        protected sealed override void _onReset(){
            
        }
        
        protected sealed override void _onDiscard()
        {
            if (null != www)
            {
                www.Dispose();
            }
            www = null;

            // Textures are Unity objects, so the downloaded one is destroyed explicitly here and
            // its reference is cleared.
            if (wnd.imageContent.texture != null)
            {
                Object.Destroy(wnd.imageContent.texture);
                wnd.imageContent.texture = null;
            }
        }

        protected sealed override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
        }

        public void setNoticeSubject(string _subject)
        {
            // A null subject leaves the previous title in place.
            if (_subject == null)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtTitle, _subject);
        }

        public void setNoticeContent(NoticeSubContent _subContent)
        {
            if (_subContent == null)
            {
                return;
            }
            // Content types other than text and image leave both content objects and the label as
            // they were.
            if (_subContent.contentType == BRIDAVEXNoticeContentType.TEXT)
            {
                ALUGUICommon.setGameObjEnable(wnd.textContentGo, true);
                ALUGUICommon.setGameObjEnable(wnd.imageContentGo, false);
                ALUGUICommon.setLabelTxt(wnd.txtContent, _subContent.content);
            }
            else if (_subContent.contentType == BRIDAVEXNoticeContentType.IMAGE)
            {
                ALUGUICommon.setGameObjEnable(wnd.textContentGo, false);
                ALUGUICommon.setGameObjEnable(wnd.imageContentGo, true);
                // The coroutine runs on the view's MonoBehaviour, so it stops if that object is
                // deactivated or destroyed.
                wnd.StartCoroutine(_loadNoticePicture(_subContent.content));

            }
        }
        
        private IEnumerator _loadNoticePicture(string _url)
        {
            var request = new WWW(_url);
            yield return request;
            // On a download error the coroutine ends, and the image keeps whatever texture it had.
            if(!string.IsNullOrEmpty(request.error)) yield break;
            if (null != request.texture)
            {
                wnd.imageContent.texture = request.texture;
            }
        }
    }
}

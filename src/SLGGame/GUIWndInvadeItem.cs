/*
 * Shows one row of a player invasion list and keeps its countdown label and progress slider
 * moving. RefreshItem stores the PlayerInvadeInfo, fills the labels, and seeds the remaining
 * length, time and progress. For the Invade type these come from path distance; for other types
 * they come from time. It then subscribes RefreshRemainTime to the per-second timer message. Each
 * tick lowers the stored values and redraws, and hiding the item drops the subscription. The
 * buttons move the world map camera to the march's start, end or current position and close the
 * parent invasion window.
 */
using System;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    public class GUIWndInvadeItem : GarvaFen._ATALUGUIBasicGridItemWnd<GUIMonoInvadeItem>
    {
        private WCGGuiWndSprite _m_sIcon;
        private PlayerInvadeInfo _m_vInfo;
        /// <summary>
        /// Whole seconds left, lowered by one on each timer tick and clamped at zero.
        /// </summary>
        private int _m_vRemainTime;
        private double _m_vRemainLength;
        /// <summary>
        /// For Invade this is the full path length; for other types it is reused as the total span
        /// in seconds, remaining plus already passed.
        /// </summary>
        private double _m_vTotalLength;
        /// <summary>
        /// Path length covered per tick: stageSpeed divided by 1000, the same scale OnClickView
        /// uses to place the camera along the path.
        /// </summary>
        private double _m_vSpeed;
        /// <summary>
        /// Share of progress finished before the timed span, from completedProgress /
        /// totalProgress; the slider starts from it and fills only the rest.
        /// </summary>
        private double _m_vCompletedProgress;

        public GUIWndInvadeItem(GUIMonoInvadeItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // The icon image is optional, so every later use of _m_sIcon checks for null.
            if (wnd.imgIcon != null)
            {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgIcon);
                _m_sIcon.showWnd();
            }

            ALUGUICommon.combineBtnClick(wnd.btnStart, OnClickBegin);
            ALUGUICommon.combineBtnClick(wnd.btnEnd, OnClickEnd);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            // Stops the countdown while the row is hidden; RefreshItem subscribes again.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
        }

        protected override void _onReset()
        {
            // Releases only the shown texture and keeps the sprite for the next RefreshItem;
            // _onDiscard destroys it.
            if (_m_sIcon != null)
                _m_sIcon.discardShowTexture();
        }

        protected override void _onDiscard()
        {
            if (_m_sIcon != null)
            {
                _m_sIcon.discard();
                _m_sIcon = null;
            }
        }

        private void RefreshRemainTime(object _obj)
        {
            // 扩张时间
            if (_m_vInfo.invadeType == InvadeType.Invade)
            {
                _m_vRemainLength -= _m_vSpeed;
                _m_vRemainTime--;
                // Once the length drops below zero it is clamped and the handler removed, so this
                // tick is the last one.
                if (_m_vRemainLength < 0)
                {
                    _m_vRemainLength = 0;
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
                }
                if (_m_vRemainTime < 0)
                {
                    _m_vRemainTime = 0;
                }
                // After the clamp the length is never negative, so the final tick still redraws a
                // full slider and a zero time.
                if (_m_vRemainLength >= 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(_m_vRemainTime));
                    // Covered fraction of the path, e.g. total 100 and remaining 40 gives 0.6.
                    ALUGUICommon.setSliderScale(wnd.sldTime, (_m_vTotalLength - _m_vRemainLength) * 1f / _m_vTotalLength);
                }
            }
            // 交战时间
            else
            {
                _m_vRemainTime--;
                if (_m_vRemainTime < 0)
                {
                    _m_vRemainTime = 0;
                    // The tick that goes below zero shows 0 and is the last one handled.
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
                }
                if (_m_vRemainTime >= 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(_m_vRemainTime));
                    // Completed share plus the elapsed share of what remains: completed 0.4, total
                    // 100 s, remaining 25 s gives 0.4 + 0.75 × 0.6 = 0.85.
                    ALUGUICommon.setSliderScale(wnd.sldTime, _m_vCompletedProgress + (_m_vTotalLength - _m_vRemainTime) * 1d / _m_vTotalLength * (1 - _m_vCompletedProgress));
                }
            }
        }

        private void OnClickBegin(GameObject _go)
        {
            Singleton<WorldMapMgr>.instance.GoToCoordinate(_m_vInfo.startPoint, false, true);
            SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance.hideWnd();
        }

        private void OnClickEnd(GameObject _go)
        {
            Singleton<WorldMapMgr>.instance.GoToCoordinate(_m_vInfo.endPoint, false, true);
            SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance.hideWnd();
        }

        private void OnClickView(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance.hideWnd();
            var startPt = _m_vInfo.stagePoint;
            var endPt = _m_vInfo.endPoint;
            var pastTime = _m_vInfo.GetPastTime();
            // A negative elapsed time counts as zero, so the camera never lands behind the stage
            // start.
            pastTime = Mathf.Max(0, pastTime);
            var dir = endPt - startPt;
            var normalizedDir = dir.normalized;
            // Moves along the path by elapsed time × speed, e.g. stage (0,0) to end (30,40), 10 s
            // at stageSpeed 2000 gives 20 units along (0.6,0.8), landing on (12,16).
            startPt += normalizedDir * pastTime * (_m_vInfo.stageSpeed / 1000f);
            Singleton<WorldMapMgr>.instance.GoToCoordinate(startPt, false, true);
            // If the march's path object is already cached, its ship is selected at once;
            // otherwise selection waits until the world map reports it has loaded.
            var go = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(_m_vInfo.uid);
            if (go != null)
            {
                var marchingPathMono = go.GetComponent<MarchingPathMono>();
                Singleton<WorldMapMgr>.instance.SetSelectMarchingAndStart(marchingPathMono._CurShowShip);
            }
            else
            {
                Singleton<WorldMapMgr>.instance.SetLoadedWorldMapCallBack(SetSelectMarchingAndStart);
            }
        }

        private void SetSelectMarchingAndStart()
        {
            // Runs after the map has loaded; if the path is still not cached, nothing is selected.
            var go = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(_m_vInfo.uid);
            if (go != null)
            {
                var marchingPathMono = go.GetComponent<MarchingPathMono>();
                Singleton<WorldMapMgr>.instance.SetSelectMarchingAndStart(marchingPathMono._CurShowShip);
            }
        }

        public void RefreshItem(PlayerInvadeInfo _info)
        {
            _m_vInfo = _info;
            if (_m_sIcon != null)
            {
                _m_sIcon.setTexture(_info.icon);
            }
            // Reset on each refresh so a reused row does not keep an earlier item's completed
            // share.
            _m_vCompletedProgress = 0;
            ALUGUICommon.setLabelTxt(wnd.txtLv, SLGLanguageSqlite.instance.getLanguage("Level", _info.level));
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetPlayerNameWithGuildCode(_info));
            ALUGUICommon.setLabelTxt(wnd.txtStart, StringUtil.StringBuild("X:", _info.startPoint.x, ", Y:", _info.startPoint.y));
            ALUGUICommon.setLabelTxt(wnd.txtEnd, StringUtil.StringBuild("X:", _info.endPoint.x, ", Y:", _info.endPoint.y));
            // Invade rows show the invade marker, start coordinates and view button; SpiedOn rows
            // show only their own marker.
            ALUGUICommon.setGameObjEnable(wnd.goInvade, _info.invadeType == InvadeType.Invade);
            ALUGUICommon.setGameObjEnable(wnd.txtStart, _info.invadeType == InvadeType.Invade);
            ALUGUICommon.setGameObjEnable(wnd.btnView, _info.invadeType == InvadeType.Invade);
            ALUGUICommon.setGameObjEnable(wnd.goSpiedOn, _info.invadeType == InvadeType.SpiedOn);
            if (_info.invadeType == InvadeType.Invade)
            {
                _m_vTotalLength = _info.GetTotalLength();
                _m_vRemainLength = _m_vTotalLength - _info.GetCurLength();
                _m_vSpeed = _info.stageSpeed / 1000f;
                // Seconds are rounded up, and one more is added when the length is not an exact
                // multiple of the speed; length 10 at speed 2 gives exactly 5 with no extra.
                _m_vRemainTime = (int) Math.Ceiling(_m_vRemainLength / _m_vSpeed);
                if (_m_vRemainLength % _m_vSpeed != 0)
                {
                    _m_vRemainTime++;
                }
                ALUGUICommon.setSliderScale(wnd.sldTime, (_m_vTotalLength - _m_vRemainLength) * 1f / _m_vTotalLength);
            }
            else
            {
                _m_vRemainTime = _info.GetRemainTime();
                // Total span in seconds is the remaining time plus the time GetPastClientTime
                // reports as already passed.
                _m_vTotalLength = _m_vRemainTime + _info.GetPastClientTime();
                _m_vCompletedProgress = _info.completedProgress * 1f / _info.totalProgress;
                ALUGUICommon.setSliderScale(wnd.sldTime, _m_vCompletedProgress + (_m_vTotalLength - _m_vRemainTime) * 1d / _m_vTotalLength * (1 - _m_vCompletedProgress));
            }
            // Subscribed on every refresh; the handler is removed when the countdown ends or the
            // row is hidden.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(_m_vRemainTime));
        }
    }
}

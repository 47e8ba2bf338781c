/*
 * Drives one city's grid map panel: it sets the map sprite, makes each grid button ask the server
 * for that grid's details, and highlights one grid by playing its animation. Grid ids are 1-based
 * (button i sends i+1), while animation slots are 0-based, so RefreshAnim subtracts one before
 * indexing. animIndex holds the slot left playing, or -1, and is rewound on hide. SetCityMap
 * should run before any click, because the click sends the stored citySid.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndWorldGridCityInfo : _ATALBasicUISubWnd<GUIMonoWorldGridCityInfo>
    {
        private GuiWndAtlasSprite _m_wSptMap;

        /// <summary>
        /// Set from the reference data's Id in SetCityMap and sent, with the grid id, in every
        /// grid-info request.
        /// </summary>
        private int citySid; // 城池索引

        /// <summary>
        /// 0-based slot in animaGridList that is currently playing, or -1 when none; ResetAnimation
        /// rewinds this slot before another starts.
        /// </summary>
        private int animIndex; // 播放动画下标

        public GUIWndWorldGridCityInfo(GUIMonoWorldGridCityInfo _wnd)
        : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            animIndex = -1;
            if (null != wnd.sptMap)
            {
                _m_wSptMap = new GuiWndAtlasSprite(wnd.sptMap);
            }

            if (wnd.btnGridList != null)
            {
                for (int i = 0; i < wnd.btnGridList.Count; i++)
                {
                    // A fresh local per pass gives each listener its own 1-based id; capturing i
                    // directly would give every button the final loop value.
                    int index = i + 1;
                    wnd.btnGridList[i].onClick.AddListener(() => { OnClickGrid(index); });
                }
            }
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
            // Rewinds the highlighted grid so a reopened panel starts with no highlight.
            ResetAnimation(animIndex);
            animIndex = -1;
        }

        protected override void _onReset()
        {
            if (_m_wSptMap != null)
            {
                _m_wSptMap.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wSptMap != null)
            {
                _m_wSptMap.discardTexture();
            }
            _m_wSptMap = null;
        }

        #region event

        // 事件：点击地块
        private void OnClickGrid(int _index)
        {
            Singleton<WorldMapCityMgr>.instance.curCityID = citySid;
            Singleton<WorldMapCityMgr>.instance.curGridID = _index;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_026_GetCityGridInfo(citySid, _index));
        }

        #endregion

        // 播放地块动画
        private void RefreshAnim(int _index)
        {
            // Converts the 1-based grid id to a 0-based slot; grid 3 becomes slot 2.
            _index -= 1;
            // The same grid is already playing, so it is not restarted.
            if (_index == animIndex)
            {
                return;
            }
            if (null != wnd.animaGridList && wnd.animaGridList.Count > _index)
            {
                // Rewinds the previous grid first, so at most one grid shines at a time.
                ResetAnimation(animIndex);
                wnd.animaGridList[_index].Play();
                animIndex = _index;
            }
        }

        // 重置动画
        private void ResetAnimation(int _animIndex)
        {
            // -1 means nothing is playing, and the Count test keeps the slot in range.
            if (_animIndex != -1 && wnd.animaGridList.Count > _animIndex)
            {
                // Moving the ImageShineAnim clip to time 0 and sampling it leaves the grid on its
                // first frame once stopped.
                wnd.animaGridList[_animIndex]["ImageShineAnim"].time = 0;
                wnd.animaGridList[_animIndex].Sample();
                wnd.animaGridList[_animIndex].Stop();
            }
        }

        // 设置地块高亮
        public void SetGridCity(int _gridID)
        {
            // The highlight is queued for the next frame, not applied at once.
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(() =>
            {
                RefreshAnim(_gridID);
            }));
        }

        // 设置角标样式
        public void SetCityMap(SLGGame.RefData.GrandMapCity _objRef)
        {
            if (null != _m_wSptMap)
            {
                // Uses the MainId and SubId of the first sprite entry in the reference data.
                _m_wSptMap.setTexture(_objRef.SpriteName(0).Value.MainId, _objRef.SpriteName(0).Value.SubId);
            }
            citySid = _objRef.Id;
        }
    }
}

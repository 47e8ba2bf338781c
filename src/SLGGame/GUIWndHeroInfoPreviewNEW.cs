/*
 * Shows one hero's avatar, camp background and detail panel, and can page left and right through
 * an optional list of hero ids. OpenWnd(id, list) stores the id and list before opening, and
 * _onShowWnd shows both sub-windows and then calls RefreshWnd. RefreshWnd redraws avatar, details
 * and arrow buttons from heroRefId. RefreshButton rebuilds curIndex from heroRefId on each
 * refresh, and the left and right handlers step from that index. Each sub-window exists only if
 * its mono part was present at init, so each use checks for null.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndHeroInfoPreviewNEW : SLGBasicUIWnd<GUIWndHeroInfoPreviewNEW, GUIMonoHeroInfoPreviewNEW>
    {
        /// <summary>
        /// Id of the hero on screen; it drives the sub-windows, the camp lookup and the produce
        /// button.
        /// </summary>
        private int                         heroRefId;
        /// <summary>
        /// A null list means no paging, and RefreshButton then hides both arrows.
        /// </summary>
        private List<int>                   heroIdList;
        /// <summary>
        /// Position of heroRefId in heroIdList, recomputed by RefreshButton on every refresh.
        /// </summary>
        private int                         curIndex;

        private GUIWndSubHeroPreview        wndHeroPreview;
        private GUIWndSubHeroDetailInfo     wndSubHeroDetailInfo;
        #region Base Override

        public GUIWndHeroInfoPreviewNEW()
            : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }
        protected override string _monoAssetPath    { get { return GUIMonoHeroInfoPreviewNEW.assetPath; } }
        protected override string _monoObjName      { get { return GUIMonoHeroInfoPreviewNEW.objName; } }
        protected override GarvaFen.ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoSubHeroDetailInfo)
            {
                wndSubHeroDetailInfo = new GUIWndSubHeroDetailInfo( wnd.monoSubHeroDetailInfo );
            }
            if (null != wnd.monoHeroPreview)
            {
                wndHeroPreview = new GUIWndSubHeroPreview( wnd.monoHeroPreview );
            }

            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnProduce, OnClickProduce);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
        }
        protected override void _onShowWnd()
        {
            if (null != wndHeroPreview)
            {
                wndHeroPreview.showWnd();
            }
            if (null != wndSubHeroDetailInfo)
            {
                wndSubHeroDetailInfo.showWnd();
            }
            RefreshWnd();
        }
        protected override void _onHideWnd()
        {
            if( null != wndHeroPreview )
            {
                wndHeroPreview.hideWnd();
            }

            if( null != wndSubHeroDetailInfo )
            {
                wndSubHeroDetailInfo.hideWnd();
            }
        }
        protected override void _onReset()
        {
            
        }
        protected override void _onDiscard()
        {
        }
        
        private void OnClickClose( GameObject _go )
        {
            hideWnd();
        }
        private void OnClickProduce( GameObject _go )
        {
            GUIWndSource.instance.OpenWnd(heroRefId);
        }

        private void OnClickLeft( GameObject _go )
        {
            // RefreshButton shows this button only when curIndex is not 0, so a step left from a
            // shown button lands on a valid index.
            curIndex--;
            heroRefId = heroIdList[curIndex];
            RefreshWnd();
        }

        private void OnClickRight( GameObject _go )
        {
            // The right arrow is shown only while curIndex is below the last index, so one step
            // right stays inside the list.
            curIndex++;
            heroRefId = heroIdList[curIndex];
            RefreshWnd();
        }

        /// <summary>
        /// _heroIds defaults to null, which opens a single hero with no paging; the parameterless
        /// OpenWnd call then shows the window.
        /// </summary>
        public void OpenWnd(int _heroId, List<int> _heroIds = null)
        {
            heroRefId = _heroId;
            heroIdList = _heroIds;
            OpenWnd();
        }

        /// <summary>
        /// RefreshButton runs last because it derives curIndex from the heroRefId that the two
        /// steps before it have just drawn.
        /// </summary>
        private void RefreshWnd()
        {
            SetHeroAvatar();

            SetHeroDetailInfo();

            RefreshButton();
        }
        
        private void SetHeroDetailInfo()
        {
            if( null != wndSubHeroDetailInfo )
            {
                wndSubHeroDetailInfo.SetData(heroRefId);
                wndSubHeroDetailInfo.showWnd();
            }
        }

        private void SetHeroAvatar()
        {
            if( null != wndHeroPreview )
            {
                wndHeroPreview.SetMaxLevelShow( heroRefId );
                wndHeroPreview.showWnd();
            }

            // At most one camp background is enabled. For example, a Fantasy hero turns on only
            // goFantasyCampBg, and a camp outside the three listed turns all three off.
            Actor _hero = ActorTable.ActorsByKey( heroRefId );

            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goMythCampBg, _hero.ActorCampType == EnumActorCampType.Myth );
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goFantasyCampBg, _hero.ActorCampType == EnumActorCampType.Fantasy );
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goHistoryCampBg, _hero.ActorCampType == EnumActorCampType.History );
        }

        private void RefreshButton()
        {
            if( null == heroIdList )
            {
                GarvaFen.ALUGUICommon.setGameObjDisable( wnd.btnLeft );
                GarvaFen.ALUGUICommon.setGameObjDisable( wnd.btnRight );
                return;
            }

            // FindIndex gives the first match. If heroRefId is not in the list, the result is -1
            // and the arrows keep whatever state they had.
            this.curIndex = this.heroIdList.FindIndex( (x) => { return x == this.heroRefId;} );
            if( curIndex == -1 )
            {
                return;
            }

            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnLeft, curIndex != 0 );
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnRight, curIndex < heroIdList.Count - 1 );

        }
        #endregion
    }
}

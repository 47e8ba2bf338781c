/*
 * Popup on the ADDITION layer that details one halo: its icon, name, description and attribute
 * rows. ShowWnd opens it, fills the team halo grid from the given active list and starts on halo
 * key 1. While shown, the popup listens for UPDATE_HALO_SELECTCHG and redraws for the HaloDoc
 * sent, so clicking halo items switches the details. Attribute row wrappers are built once at init
 * and reused, and RefreshInfo shows as many rows as the halo has attributes.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndHaloOverview : SLGBasicUIWnd<GUIWndHaloOverview, GUIMonoHaloOverview>
    {
        //--------宝物总览弹窗--------
        private SLGGame.RefData.HaloDoc _m_Halo;
        private WCGGuiWndSprite _m_HaloIcon;
        private List<GUIWndSoliderAttribute> _m_SoliderAttributeList = null;
        private GUIWndTeamHaloGrid _m_TeamHaloGrid;

        /// <summary>
        /// The list is allocated here so _onWndInitDone can add wrappers to it.
        /// </summary>
        public GUIWndHaloOverview() : base(EALUIWndLayer.ADDITION)
        {
            _m_SoliderAttributeList = new List<GUIWndSoliderAttribute>();
        }

        /// <summary>
        /// 生存窗口的mono
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GUIMonoHaloOverview.assetPath; }
        }
        protected override string _monoObjName
        {
            get { return GUIMonoHaloOverview.objName; }
        }

        /// <summary>
        /// 窗口依赖的资源模块
        /// 决定了窗口打开关闭等的相关资源释放处理
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 显示窗口前
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, SelsetHaloChg);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, SelsetHaloChg);
        }


        protected override void _onReset()
        {
            if (_m_HaloIcon != null)
            {
                _m_HaloIcon.discardShowTexture();
            }
        }
        protected override void _onDiscard()
        {
            // Each attribute row wrapper is discarded and the list emptied. A new init would then
            // rebuild them from the mono list.
            for (int i = 0; i < _m_SoliderAttributeList.Count; i++)
            {
                _m_SoliderAttributeList[i].discard();
            }
            _m_SoliderAttributeList.Clear();
            if (_m_HaloIcon != null)
            {
                _m_HaloIcon.discard();
                _m_HaloIcon = null;
            }
        }
        private void SelsetHaloChg(object _objs)
        {
            // The payload must be a HaloDoc; any other type throws InvalidCastException.
            _m_Halo = (SLGGame.RefData.HaloDoc)_objs;

            RefreshInfo();
        }

        /// <summary>
        /// 在窗口获取之后的初始化
        /// 例如控件初始化
        /// </summary>
        protected override void _onWndInitDone ()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClosed,BtnClosedOnClick);
            _m_HaloIcon = new WCGGuiWndSprite(wnd.imgHaloIcon);
            _m_TeamHaloGrid = new GUIWndTeamHaloGrid(wnd.teamHaloGrid);
            // One wrapper per mono entry, in the same order, so RefreshInfo can use one index i
            // for both lists.
            for (int i = 0; i < wnd.gUIMonoSoliderAttributeList.Count; i++) {
                GUIWndSoliderAttribute _wnd = new GUIWndSoliderAttribute(wnd.gUIMonoSoliderAttributeList[i]);
                _m_SoliderAttributeList.Add(_wnd);
            }
        }
        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }


        private void RefreshInfo()
        {
            _m_HaloIcon.setTexture(_m_Halo.HaloIcon.Value.MainId, _m_Halo.HaloIcon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtHaloName, SLGLanguageSqlite.instance.GetLanguage(_m_Halo.HaloName));
            ALUGUICommon.setLabelTxt(wnd.txtHaloDes, SLGLanguageSqlite.instance.GetLanguage(_m_Halo.HaloIntroduce));
            for (int i = 0; i < wnd.gUIMonoSoliderAttributeList.Count; i++)
            {
                // E.g. with 5 rows and a halo with 2 attributes, rows 0 and 1 are filled and rows
                // 2 to 4 are hidden. Attributes beyond the row count are not shown.
                if (i < _m_Halo.HaloAttributeLength)
                {
                    ALUGUICommon.setGameObjEnable(_m_SoliderAttributeList[i].getGameObj(), true);
                    _m_SoliderAttributeList[i].InitHero(_m_Halo.HaloAttribute(i).Value);
                }
                else {
                    ALUGUICommon.setGameObjEnable(_m_SoliderAttributeList[i].getGameObj(), false);
                }
            }        
        }
        public void ShowWnd(List<int> _haloList) {
            showWnd();
            _m_TeamHaloGrid.InitializeList(_haloList);
            // Each opening starts from halo key 1, whatever was shown before. RefreshInfo is
            // called directly because no selection message is sent here.
            _m_Halo 
                = SLGGame.RefData.HaloDocTable.HaloDocsByKey(1);
            RefreshInfo();
        }
    }
}

/*
 * Pops up a notice that the player reached a VIP level, naming that level, with buttons to close
 * it or to open the full VIP window instead. OpenWnd stores the level before showing, because each
 * show reads the stored level to build the tip.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    // SLG新增的GUI窗口
    public class GUIWndVipUp : SLGBasicUIWnd<GUIWndVipUp, GUIMonoVipUp>
    {
        /// <summary>
        /// Level named in the tip; it must be set through OpenWnd before the window shows.
        /// </summary>
        private int vipLevel;

        // 构造函数，是UI窗口都必须带这个
        public GUIWndVipUp() : base(EALUIWndLayer.ADDITION)
        {

        }

        protected sealed override string _monoAssetPath { get { return GUIMonoVipUp.assetPath; } }
        protected sealed override string _monoObjName { get { return GUIMonoVipUp.objName; } }
        protected sealed override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected sealed override void _onWndInitDone()
        {
            //若有OnClick之类事件，在这里统一处理
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnWelfare, OnClickWelfare);

        }

        protected sealed override void _onShowWnd()
        {
            //UI打开时候刷新数据
            var curData = VipTable.VipsByKey(vipLevel);
            ALUGUICommon.setLabelTxt(wnd.txtVipUpTips,SLGLanguageSqlite.instance.getLanguage("Vip_upgrade_tip", SLGLanguageSqlite.instance.GetLanguage(curData.VipName)));
            // While the item receive window is open, this popup hides itself and asks that window
            // to show it again on close; the re-show runs this method again with the same stored
            // level.
            if (GUIWndItemReceive.instance.isShow)
            {
                hideWnd();
                GUIWndItemReceive.instance.SetCloseCallBack(() => showWnd());
            }
        }
        
        protected sealed override void _onHideWnd(){
        }
        
        protected sealed override void _onReset(){
        }
        
        protected sealed override void _onDiscard(){
        }

        /*
         *点击界面关闭按钮 
        */
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickWelfare(GameObject _go)
        {
            hideWnd();
            // The popup is hidden before the VIP window opens, so the two are not shown together.
            GUIWndVip.instance.showWnd(null);
        }

        public void OpenWnd(int _vipLevel)
        {
            vipLevel = _vipLevel;
            showWnd();
        }

    }
}

/*
 * Popup listing the per-level bonuses of one talent. InitWnd is the entry point: it stores the
 * talent model and the interior flag, fills the bonus grid and sets the talent's name and
 * description from the language table. Closing hides the popup and reopens the talent-upgrade
 * window with the stored science id and flag. That means InitWnd must run before close is clicked.
 * Hide, reset and discard hooks are all forwarded to the grid, which is built once on init.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    //天赋属性加成
    public class GUIWndPlayerTalentBonus : SLGBasicUIWnd<GUIWndPlayerTalentBonus, GUIMonoPlayerTalentBonus>
    {
        GuiWndPlayerTalentBonusGird gird;
        /// <summary>
        /// Kept so the close button can reopen the upgrade window on this talent's science id.
        /// </summary>
        LordItemModel currentModel;        //当前打开的天赋模型
        /// <summary>
        /// Passed back unchanged to the upgrade window's Init on close.
        /// </summary>
        bool isIterior;      //是否国内
        public GUIWndPlayerTalentBonus() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerTalentBonus.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerTalentBonus.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if(null==wnd)
            {
                return;
            }
            // The grid is created only when the mono exists, so the hooks below check it for null.
            gird = new GuiWndPlayerTalentBonusGird(wnd.gird);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);                     
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {
            if (gird != null)
            {
                gird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if(gird!=null)
            {
                gird.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if(gird!=null)
            {
                gird.discard();
            }
            // Cleared after discard so later hooks skip the grid.
            gird = null;
        }

        //初始化界面
        public void InitWnd(LordItemModel model,bool _isIterior)
        {
            currentModel = model;
            isIterior = _isIterior;
            if(gird!=null)
            {
                gird.showWnd();
                // The grid rebuilds its rows from this model's level range.
                gird.RefreshListData(model);
            }
            ALUGUICommon.setLabelTxt(wnd.talentNameTxt,
                SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.ScienceName));
            ALUGUICommon.setLabelTxt(wnd.talentDescTxt,
                SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.ScienceIntroduce));
        }

        void _onClickCloseBtn(GameObject go)
        {
            hideWnd();            
            //打开天赋界面
            SLGBasicUIWnd<GUIWndPlayerTalentUpgrade,GUIMonoPlayerTalentUpgrade>.instance.showWnd(null);
            // Init runs after showWnd so the reopened window shows the talent this popup was
            // opened for.
            SLGBasicUIWnd<GUIWndPlayerTalentUpgrade, GUIMonoPlayerTalentUpgrade>.instance.Init(currentModel.RefData.ScienceId,isIterior);        //更新界面
        }
    }
}

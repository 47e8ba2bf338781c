/*
 * Drives one science icon tile. _onWndInitDone wraps the icon image in a sprite helper, InitWin
 * fills the tile from a ScienceIconModel, _onReset releases the loaded texture, and _onDiscard
 * frees the helper and clears the field.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndScienceResearchIcon : _ATALBasicUISubWnd<GUIMonoScienceResearchIcon>
    {
        private WCGGuiWndSprite icon;

        public GUIWndScienceResearchIcon(GUIMonoScienceResearchIcon _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;

            icon = new WCGGuiWndSprite(wnd.icon);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            if (icon != null)
                icon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (icon != null)
                icon.discard();
            icon = null;
        }

        public void InitWin(ScienceIconModel model)
        {
            // Needs _onWndInitDone to have run first, because icon is used here without a null
            // check.
            icon.setTexture(model.IconMainId, model.IconSubId);

            if (model.IsUnLock)
                SLGGameCommonInfo.disgrayImage(wnd.icon);
            else
                SLGGameCommonInfo.grayImage(wnd.icon);

            ALUGUICommon.setLabelTxt(wnd.itemNameTxt, SLGLanguageSqlite.instance.GetLanguage(model.Name));
            ALUGUICommon.setLabelTxt(wnd.progressTxt, StringUtil.StringBuild(model.CurrentLevel, "/", model.MaxLevel));
            // The fill is the ratio of current level to max level: 3 of 10 gives 0.3.
            ALUGUICommon.setSliderScale(wnd.progressSlider, model.CurrentLevel * 1f / model.MaxLevel);

            ALUGUICommon.setGameObjEnable(wnd.lockGo, !model.IsUnLock);
            ALUGUICommon.setGameObjEnable(wnd.workingGo, model.IsWorlking);
            // The limit badge is hidden once the current level reaches the max, even when IsLimit
            // is set.
            ALUGUICommon.setGameObjEnable(wnd.limitGo, model.IsLimit && model.CurrentLevel < model.MaxLevel);
           
        }


    }
}

/*
 * Drives one row of the hospital grid, showing a troop entry's icon, quality frame, name and a
 * "chosen/wounded" count with a matching slider. The player changes the count with add and minus
 * buttons or the slider. Each change is reported through itemSelNumCallBack with the troop's
 * refData.Id and the new count. Widgets are wired in _onWndInitDone, so setItemInfo depends on it
 * having run, and editing is switched off while the hospital is curing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiWndHospitalGridItem : GarvaFen._ATALUGUIBasicGridItemWnd<GuiMonoHospitalGridItem>
    {
        /// <summary>
        /// Chosen count; the handlers keep it between 0 and model.soliderNum.
        /// </summary>
        int currentNum;
        private WCGGuiWndSprite soliderIcon;
        private WCGGuiWndSprite soliderQuality;
        private ArmyBuildingModel.RecruitOrCureModel model;
        public Action<int, int> itemSelNumCallBack;
        /// <summary>
        /// When false, the buttons do nothing and the slider is not interactable.
        /// </summary>
        private bool interactionSwitch;

        public GuiWndHospitalGridItem(GuiMonoHospitalGridItem _wnd)
           : base(_wnd)
        {
            interactionSwitch = true;
        }

        protected override void _onDiscard()
        {
            if (null != soliderIcon)
            {
                soliderIcon.discard();
            }

            if (null != soliderQuality)
            {
                soliderQuality.discard();
            }

            soliderQuality = null;
            soliderIcon = null;
            itemSelNumCallBack = null;
        }

        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// Releases only the textures and keeps the sprite wrappers for reuse, whereas _onDiscard
        /// discards the wrappers themselves.
        /// </summary>
        protected override void _onReset()
        {
            if (null != soliderIcon)
            {
                soliderIcon.discardTexture();
            }

            if (null != soliderQuality)
            {
                soliderQuality.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            soliderIcon = new WCGGuiWndSprite(wnd.itemIcon);
            soliderQuality = new WCGGuiWndSprite(wnd.itemFrame);

            GarvaFen.ALUGUICommon.combineBtnClick(wnd.addBtn, _onClickAddBtn);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.minusBtn, _onClickMinusBtn);
            wnd.progressSlider.onValueChanged.AddListener(_updateSlider);
        }

        public void setItemInfo(ArmyBuildingModel.RecruitOrCureModel _model, int _cureNum)
        {
            // A null model leaves the row unchanged, keeping its previous model and count.
            if (null == wnd || _model == null)
            {
                return;
            }
            this.model = _model;
            currentNum = _cureNum;

            RefIcon.SetIcon(soliderIcon, model.actorRefData.Icon.Value.MainId, model.actorRefData.Icon.Value.SubId);
            RefIcon.SetSoliderQuality(soliderQuality, model.actorRefData.HeroQuality);

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.itemName, SLGLanguageSqlite.instance.GetLanguage(model.actorRefData.Name));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.itemNum, StringUtil.StringBuild(currentNum, "/", model.soliderNum));
            // The slider shows the fraction chosen; entries listed by the grid always have
            // soliderNum above 0.
            GarvaFen.ALUGUICommon.setSliderScale(wnd.progressSlider, currentNum * 1.0f / model.soliderNum);

            // Editing is allowed only when the hospital building is not in the Cure state.
            ArmyBuildingModel building = (ArmyBuildingModel)Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.Hospital);
            SetInteraction(building.BuildingState != ArmyBuildingState.Cure);
        }

        private void _onClickAddBtn(GameObject go)
        {
            // Stops at the wounded count and does nothing while editing is off.
            if (currentNum >= model.soliderNum || !interactionSwitch)
            {
                return;
            }

            currentNum = currentNum + 1;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.itemNum, StringUtil.StringBuild(currentNum, "/", model.soliderNum));
            GarvaFen.ALUGUICommon.setSliderScale(wnd.progressSlider, currentNum * 1.0f / model.soliderNum);

            if (null != itemSelNumCallBack)
            {
                itemSelNumCallBack(model.refData.Id, currentNum);
            }
        }

        private void _onClickMinusBtn(GameObject go)
        {
            if (currentNum <= 0 || !interactionSwitch)
            {
                return;
            }

            currentNum = currentNum - 1;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.itemNum, StringUtil.StringBuild(currentNum, "/", model.soliderNum));
            GarvaFen.ALUGUICommon.setSliderScale(wnd.progressSlider, currentNum * 1.0f / model.soliderNum);

            if (null != itemSelNumCallBack)
            {
                itemSelNumCallBack(model.refData.Id, currentNum);
            }
        }

        private void _updateSlider(float _rate)
        {
            // Rounds up, so any nonzero slider position selects at least one. Example: rate 0.41
            // of 10 gives ceil(4.1) = 5, and the clamp stops a rate above 1 from going past the
            // wounded count.
            currentNum = Mathf.CeilToInt(_rate * model.soliderNum);
            currentNum = currentNum > model.soliderNum ? model.soliderNum : currentNum;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.itemNum, StringUtil.StringBuild(currentNum, "/", model.soliderNum));

            if (null != itemSelNumCallBack)
            {
                itemSelNumCallBack(model.refData.Id, currentNum);
            }
        }

        /// <summary>
        /// Only the slider is disabled directly; the buttons are blocked through interactionSwitch.
        /// </summary>
        private void SetInteraction(bool _enable)
        {
            interactionSwitch = _enable;
            wnd.progressSlider.interactable = _enable;
        }
    }
}

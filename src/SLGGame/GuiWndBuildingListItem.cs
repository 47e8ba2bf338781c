/*
 * Drives one row of the building list: icon, name, current and next level, and an upgrade status
 * drawn in one of four styles. SetItemInfo fills everything from a BaseBuildingModel and keeps it,
 * so that _update, called once a second by the owning grid, can redraw only the countdown and
 * progress bar. A click hands the kept model to itemCallback, and _onSelectItemBtn shows or hides
 * the selection mark. The shown upgrade duration comes from the upgrade table run through the
 * build-speed passive effect, except at level 0.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    public class GuiWndBuildingListItem : _ATALUGUIBasicGridItemWnd<GuiMonoBuildingListItem>
    {
        public Action<BaseBuildingModel> itemCallback;
        
        /// <summary>
        /// Sprite wrapper around wnd.icon, created in _onWndInitDone; it stays null if the row has
        /// no mono behind it.
        /// </summary>
        private WCGGuiWndSprite buildingIcon;

        private BaseBuildingModel buildingInfo;

        /// <summary>
        /// Full upgrade duration shown in needTimeTxt. It is assigned on every SetItemInfo call,
        /// from the upgrade row when Level &gt; 0 and from the model's own total time at level 0.
        /// </summary>
        private float upgradeTotalTime = 0;

        public GuiWndBuildingListItem(GuiMonoBuildingListItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (buildingIcon != null)
            {
                buildingIcon.discard();
            }
            buildingIcon = null;
            itemCallback = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // A reset drops only the loaded texture and keeps the wrapper, so the row can be
            // filled again; _onDiscard releases the wrapper itself.
            if (buildingIcon != null)
            {
                buildingIcon.discardTexture();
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
            buildingIcon = new WCGGuiWndSprite(wnd.icon);
            
            ALUGUICommon.combineBtnClick(wnd.itemBtn,_onClickItemBtn);
        }

        public void _update()
        {
            // Redraws only while an upgrade is running and time is left, so rows in any other
            // state are not changed by the per-second tick; the cast drops fractions, e.g. 59.7
            // seconds shows as 59.
            if (buildingInfo != null && buildingInfo.IsUpgrade && buildingInfo.UpgradeTime > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)buildingInfo.UpgradeTime,false));
                ALUGUICommon.setSliderScale(wnd.progress, buildingInfo.GetUpgradeProgress());
            }
        }

        public void SetItemInfo(BaseBuildingModel data)
        {
            if (null == wnd || data == null )
            {
                return;
            }

            buildingInfo = data;
            var state = data.GetUpgradeState(false);
            buildingIcon.setTexture(data.GetIcon());
            ALUGUICommon.setLabelTxt(wnd.buildingName, SLGLanguageSqlite.instance.GetLanguage(data.RefData.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.currentLevel, SLGLanguageSqlite.instance.getLanguage("Level", data.Level));
            // The arrow and next-level label show only for a building that is upgrading and below
            // max level; "Level" is filled with Level + 1, e.g. level 4 shows 5.
            if (data.Level >= data.RefData.MaxLevel || !data.IsUpgrade)
            {
                ALUGUICommon.setGameObjDisable(wnd.arrow);
                ALUGUICommon.setGameObjDisable(wnd.upgradeLevel);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.arrow);
                ALUGUICommon.setGameObjEnable(wnd.upgradeLevel);
                ALUGUICommon.setLabelTxt(wnd.upgradeLevel, SLGLanguageSqlite.instance.getLanguage("Level", data.Level + 1));
            }

            if (data.Level > 0)
            {
                var upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(data.RefData.Id, data.Level);
                var refData = BuildingUpgradeTable.BuildingUpgradesByKey(upgradeId);
                // The row is found by building id and current level, its CostTime goes through the
                // build-speed passive formula, and the result is rounded up, e.g. 120.2 becomes
                // 121.
                upgradeTotalTime = Mathf.CeilToInt( MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.BulidSpeed,refData.CostTime) );
            }
            else
            {
                upgradeTotalTime = data.UpgradeTotalTime;
            }
                
            
            // The branches are checked in order: max level (yellow), upgrading (blue, live
            // progress), state above zero (green, full duration) and state zero (red, full
            // duration). A negative state matches none, so the status widgets keep what they
            // showed before.
            if (data.Level >= data.RefData.MaxLevel)
            {
                ALUGUICommon.setGameObjDisable(wnd.progressGo);
                ALUGUICommon.setGameObjDisable(wnd.needTimeGo);
                wnd.updgradeStateTxt.color = DmConstant.DmColorYellow;
                ALUGUICommon.setLabelTxt(wnd.updgradeStateTxt, SLGLanguageSqlite.instance.getLanguage("StatusBuildMax"));
            }
            else if (data.IsUpgrade)
            {
                // Level 0 is labelled as the building being started rather than upgraded.
                if (data.Level > 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.updgradeStateTxt, SLGLanguageSqlite.instance.getLanguage("StatusBuildUpgrading"));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.updgradeStateTxt, SLGLanguageSqlite.instance.getLanguage("StatusBuildStart"));
                    upgradeTotalTime = data.UpgradeTotalTime;
                }
                
                ALUGUICommon.setGameObjEnable(wnd.progressGo);
                ALUGUICommon.setGameObjEnable(wnd.progress.gameObject);
                ALUGUICommon.setGameObjDisable(wnd.needTimeGo);
                wnd.updgradeStateTxt.color = DmConstant.DmColorBlue;
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)data.UpgradeTime,false));
                ALUGUICommon.setSliderScale(wnd.progress, data.GetUpgradeProgress());
            }
            else if (state > 0)
            {
                // In the two idle styles the progress bar is hidden and the full duration worked
                // out above is shown in needTimeTxt.
                ALUGUICommon.setGameObjEnable(wnd.needTimeGo);
                ALUGUICommon.setGameObjDisable(wnd.progressGo);
                ALUGUICommon.setGameObjDisable(wnd.progress.gameObject);
                wnd.updgradeStateTxt.color = DmConstant.DmColorGreen;
                ALUGUICommon.setLabelTxt(wnd.updgradeStateTxt, SLGLanguageSqlite.instance.getLanguage("StatusBuildUpgrade"));
                ALUGUICommon.setLabelTxt(wnd.needTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)upgradeTotalTime,false));
            }
            else if (state == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.needTimeGo);
                ALUGUICommon.setGameObjDisable(wnd.progressGo);
                ALUGUICommon.setGameObjDisable(wnd.progress.gameObject);
                wnd.updgradeStateTxt.color = DmConstant.DmColorRed;
                ALUGUICommon.setLabelTxt(wnd.updgradeStateTxt, SLGLanguageSqlite.instance.getLanguage("StatusBuildPrepare"));
                ALUGUICommon.setLabelTxt(wnd.needTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int) upgradeTotalTime, false));
            }
            
        }

        private void _onClickItemBtn(GameObject _go)
        {
            // Hands over the model from the last SetItemInfo; the grid compares its uid with the
            // current selection.
            itemCallback?.Invoke(buildingInfo);
        }

        public void _onSelectItemBtn(bool isSelect)
        {
            ALUGUICommon.setGameObjEnable(wnd.itemSelect,isSelect);
        }
    }
}

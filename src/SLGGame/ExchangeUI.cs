/*
 * Fills building-info panels and drives the apparatus speed-up window. For a building panel,
 * SetBuildingInfo first lets a subclass fill its property rows and then shows experience,
 * prosperity and strength, taken from the upgrade-table rows for the current and the next level.
 * _SpeedUpWndInterface holds the state a speed-up window reads (times, titles, type codes) and the
 * button handlers it calls. ApparatusSpeedUpInterface fills that state from one apparatus model in
 * Init, and answers each button by sending a speed-apparatus message built from the apparatus id.
 * Init must run before GetRefData or any button handler, because they read currentInfo without a
 * null check.
 */
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;
using System;

namespace SLGGame
{
    public abstract class _BuildingPropertyInfoInterface
    {
        public BuildingPropertyType type;

        public _BuildingPropertyInfoInterface()
        {
        }

        /// <summary>
        /// SetExpAndProsperity runs second, so at max level its hiding of propertyGo comes after
        /// anything SetBuildingPropertyInfo has just shown.
        /// </summary>
        public void SetBuildingInfo(BaseBuildingModel info, GuiMonoBuildingList wnd)
        {
            this.SetBuildingPropertyInfo(info, wnd);
            this.SetExpAndProsperity(info, wnd);
        }

        public void SetBuildingInfo(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
        {
            this.SetBuildingPropertyInfo(info, wnd);
            this.SetExpAndProsperity(info, wnd);
        }

        public void SetExpAndProsperity(BaseBuildingModel info, GuiMonoBuildingList wnd)
        {
            // Only below max level is there a next-level row to compare with. Example: current row
            // Prosperity 120 and Score 400, next row Prosperity 150 and Score 460 give a
            // prosperity label of 30, strength "400" and a strength-up label of "+60". PlayerExp
            // is shown from the next row as it is, not as a difference.
            if (info.Level < info.RefData.MaxLevel)
            {
                ALUGUICommon.setGameObjEnable(wnd.info.expGo, true);
                // Upgrade rows are reached in two steps: CityBuildModel maps the building's ref id
                // and a level to an upgrade id, and the table maps that id to the row.
                int nextUpgradeId = CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level + 1);
                BuildingUpgrade nextUpgrade = BuildingUpgradeTable.BuildingUpgradesByKey(nextUpgradeId);
                BuildingUpgrade currentUpgrade = BuildingUpgradeTable.BuildingUpgradesByKey(CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level));
                int prosperityGain = nextUpgrade.Prosperity - currentUpgrade.Prosperity;
                ALUGUICommon.setLabelTxt(wnd.info.buildingExpTxt, nextUpgrade.PlayerExp, true);
                ALUGUICommon.setLabelTxt(wnd.info.prosperityTxt, prosperityGain, true);
                ALUGUICommon.setGameObjEnable(wnd.info.strengthGo, true);
                ALUGUICommon.setLabelTxt(wnd.info.strengthTxt, currentUpgrade.Score, true);
                ALUGUICommon.setLabelTxt(wnd.info.strengthUpTxt, "+" + (nextUpgrade.Score - currentUpgrade.Score).ToString(), true);
            }
            else
            {
                // This branch hides propertyGo; the branch above never touches it, so it keeps
                // whatever the property step left.
                ALUGUICommon.setGameObjDisable(wnd.info.expGo, true);
                ALUGUICommon.setGameObjDisable(wnd.info.propertyGo, true);
                ALUGUICommon.setGameObjDisable(wnd.info.strengthGo, true);
            }
        }

        /// <summary>
        /// Same steps as the overload above, for the upgrade-level window, whose info holds fields
        /// with the same names.
        /// </summary>
        public void SetExpAndProsperity(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
        {
            if (info.Level < info.RefData.MaxLevel)
            {
                ALUGUICommon.setGameObjEnable(wnd.info.expGo, true);
                int nextUpgradeId = CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level + 1);
                BuildingUpgrade nextUpgrade = BuildingUpgradeTable.BuildingUpgradesByKey(nextUpgradeId);
                BuildingUpgrade currentUpgrade = BuildingUpgradeTable.BuildingUpgradesByKey(CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level));
                int prosperityGain = nextUpgrade.Prosperity - currentUpgrade.Prosperity;
                ALUGUICommon.setLabelTxt(wnd.info.buildingExpTxt, nextUpgrade.PlayerExp, true);
                ALUGUICommon.setLabelTxt(wnd.info.prosperityTxt, prosperityGain, true);
                ALUGUICommon.setGameObjEnable(wnd.info.strengthGo, true);
                ALUGUICommon.setLabelTxt(wnd.info.strengthTxt, currentUpgrade.Score, true);
                ALUGUICommon.setLabelTxt(wnd.info.strengthUpTxt, "+" + (nextUpgrade.Score - currentUpgrade.Score).ToString(), true);
            }
            else
            {
                ALUGUICommon.setGameObjDisable(wnd.info.expGo, true);
                ALUGUICommon.setGameObjDisable(wnd.info.propertyGo, true);
                ALUGUICommon.setGameObjDisable(wnd.info.strengthGo, true);
            }
        }

        public abstract void SetBuildingPropertyInfo(BaseBuildingModel info, GuiMonoBuildingList wnd);

        public abstract void SetBuildingPropertyInfo(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd);
    }

    /// <summary>
    /// Base for speed-up windows. Subclass constructors set winType, priceType and speedItemType;
    /// the other fields are filled before the window reads them.
    /// </summary>
    public abstract class _SpeedUpWndInterface
    {
        public float upgradeTime;
        public float totalTime;
        public int targetLevel;
        public string titleName;
        public string targetName;
        public SpeedWinType winType;
        public PriceExchangeType priceType;
        public RefData.EnumSpeedUpType speedItemType;

        public _SpeedUpWndInterface()
        {
        }

        public abstract IFlatbufferObject GetRefData();

        public abstract float GetUpgradeTime();

        public abstract void SpeedSuccessCallBack(object _objs);

        public abstract void CloseWinCallBack();

        public abstract void onClickDoneBtn(int itemId);

        public abstract void onClickMultipleBtn(int itemId, int num);

        public abstract void onClickDiamondSpeedBtn();

        public abstract void onClickFreeBtn();
    }

    public class ApparatusSpeedUpInterface : _SpeedUpWndInterface
    {
        private Action closeCallBack;
        private ApparatusItemModel currentInfo;

        public ApparatusSpeedUpInterface()
        {
            this.winType = SpeedWinType.ApparatusSpeed;
            this.speedItemType = RefData.EnumSpeedUpType.ArmyApparatus;
            this.priceType = PriceExchangeType.ApparatusPriceExchange;
        }

        /// <summary>
        /// totalTime and upgradeTime are copied once here. GetUpgradeTime reads the model again, so
        /// it can differ from the upgradeTime field later on.
        /// </summary>
        public void Init(ApparatusItemModel info, Action _closeCallBack)
        {
            this.currentInfo = info;
            this.totalTime = info.UpgradeTotalTime;
            this.titleName = SLGLanguageSqlite.instance.GetLanguage("SpeedUpTitle_ArmyApparatus");
            this.upgradeTime = info.UpgradeTime;
            // The target is one level above the apparatus's current AppLv.
            this.targetLevel = info.RefData.AppLv + 1;
            this.targetName = SLGLanguageSqlite.instance.GetLanguage(info.RefData.Appname);
            this.closeCallBack = _closeCallBack;
        }

        public override IFlatbufferObject GetRefData()
        {
            return this.currentInfo.RefData;
        }

        public override float GetUpgradeTime()
        {
            // Before Init, currentInfo is null; this returns 0 and logs only in debug builds.
            if (this.currentInfo == null)
            {
                if (UnityEngine.Debug.isDebugBuild)
                {
                    UnityEngine.Debug.LogError(string.Empty + "没有_SpeedUpWndInterface当前对象");
                }
                return 0f;
            }
            return this.currentInfo.UpgradeTime;
        }

        public override void SpeedSuccessCallBack(object _objs)
        {
        }

        public override void CloseWinCallBack()
        {
            if (this.closeCallBack != null)
            {
                this.closeCallBack();
            }
        }

        /// <summary>
        /// Item speed-ups send 2 with the chosen item id; this single-use button is
        /// onClickMultipleBtn with a count of 1.
        /// </summary>
        public override void onClickDoneBtn(int itemId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(this.currentInfo.RefData.Id, 2, itemId, 1));
        }

        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(this.currentInfo.RefData.Id, 2, itemId, num));
        }

        public override void onClickDiamondSpeedBtn()
        {
            // Diamond and free speed-ups both send 1 and differ only in the last two arguments: 0
            // and 1 here, -1 and 0 for free.
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(this.currentInfo.RefData.Id, 1, 0, 1));
        }

        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(this.currentInfo.RefData.Id, 1, -1, 0));
        }
    }
}

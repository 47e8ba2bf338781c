/*
 * Holds the evaluators for tutorial step conditions. Each subclass reports the condition type it
 * serves, which the manager uses as its array slot, and answers whether the live game state
 * matches the parsed condition info passed in. None of the shown evaluators keep fields; they read
 * singletons and open windows at call time, so the answer can change between calls. Those that
 * need parameters cast the generic info to their own concrete info type with as.
 */
namespace SLGGame
{
    public abstract class SLGTutorialStepConditionDealer
    {
        /// <summary>
        /// Must differ between subclasses, since the manager keeps one dealer per type and a
        /// repeated value replaces the earlier one.
        /// </summary>
        public abstract SLGTutorialStepConditionType stepConditionType { get; }

        public abstract bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo);
    }

    public class CommonCondition : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.COMMON;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var info = _stepConditionInfo as SLGTutorialStepConditionCommon;
			// Starting at the opposite of Satisfy means any branch that leaves it untouched,
			// default included, ends as false after the comparison at the end. Each case computes
			// whether the game state holds, not whether the condition passes.
			bool result = !info.Satisfy;

            switch (info.CommonType)
            {
                //奥克门客订单
                case SLGTutorialStepConditionCommonType.FIRST_KILLMONSTER_WINDORC:
                    // True when FirstKillMonsterSID is anything other than -1.
                    result = Singleton<MailMgr>.instance.FirstKillMonsterSID != -1;
                    break;
                //神官已装备
                case SLGTutorialStepConditionCommonType.EXIST_ASTROLOGY:
                    result = Singleton<BattleTeamMgr>.instance.GetEquipAstrology();
                    break;
                // 已装备神器
				case SLGTutorialStepConditionCommonType.EXIST_APPARATUS:
					result = Singleton<ApparatusModel>.instance.GetExistEquipApparatus();
                    break;
                //已拥有自动补兵令
                case SLGTutorialStepConditionCommonType.EXIST_AUTOADDSOLDIER:
                    result = Singleton<BattleTeamMgr>.instance.GetExistAutoAddSoldier();
                    break;
                //已穿戴符文
                case SLGTutorialStepConditionCommonType.EXIST_RUNE:
                    // Scans the heroes and stops at the first with at least one rune; no heroes
                    // gives false.
                    var heroList = HeroModule.BizHero.GetDataHeroList();
                    result = false;
                    for(int i = 0; i < heroList.Count; i++)
                    {
                        if(heroList[i].RuneInfoList.Count > 0)
                        {
                            result = true;
                            break;
                        }
                    }
                    break;
                //拥有绿色头盔阵营一个英雄（未装备）             
				case SLGTutorialStepConditionCommonType.EXIST_GREEN_HELMET:
					// True when any equipment with ref id 2001 has a nonzero ownerCardId; an empty
					// list gives false.
					var equipList = Singleton<ItemMgr>.instance.GetEquipListByRefId(2001);
					result = false;
					for (int i = 0; i < equipList.Count; i++)
					{
						if (equipList[i].ownerCardId != 0)
						{
							result = true;
							break;
						}
					}
                    break;
                //加入同盟
				case SLGTutorialStepConditionCommonType.EXIST_GUILD:
					result = Singleton<CharacterMgr>.instance.GuildId != 0;
                    break;
                // 战斗中
                case SLGTutorialStepConditionCommonType.BATTLE_FIGHTING:
                    // The checks run left to right, so CurrentBattle and its state are only read
                    // once the controller and battle exist; true while the battle state is not
                    // Over.
                    result = SingletonMonoBehaviour<BattleControllerMono>.Instance != null
                        && SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle != null
                        && SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Contexts.logic.battleState.BattleState != SLGBattle.BattleState.Over;
                    break;
                // 神官技能可释放
                case SLGTutorialStepConditionCommonType.ASTROLOGY_AVALIBLE:
                    // Negated: this is true when the skill with id 9010 cannot be cast, so with
                    // Satisfy true the condition passes only while casting is unavailable.
                    result = !SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.IsGuideSkillCanCast(9010);
                    break;
                //魔法营地选中指定兵种
                case SLGTutorialStepConditionCommonType.IN_MAGICBARRACK_SOLIDERID:
                    // Without a parameter the result keeps its starting value and the condition
                    // fails whatever Satisfy is; otherwise the first parameter is parsed as the
                    // soldier id and the check is negated.
                    if (info.ParamList != null && info.ParamList.Count > 0)
                    {
                        result = !SLGBasicUIWnd<GUIWndMagicBarracks, GUIMonoMagicBarracks>.instance.IsSoliderID(int.Parse(info.ParamList[0]));
                    }
                    break;
                    // 背包内存在多继材料
                case SLGTutorialStepConditionCommonType.EXIST_MERGE_MULTI:
                    result = false;
                    // Only looked at while the backpack window is shown; then a mergeable count of
                    // 2 for the first item passes and 1 fails.
                    if (SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.isShow)
                    {
                        result = Singleton<ItemMgr>.instance.GetCanMergeNum(SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.GetFirstItem()) > 1;
                    }
                    break;
                // 已建农田
				case SLGTutorialStepConditionCommonType.CREATE_BUILDING_FARM:
					var buildingInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Farm);
                    // Built means the building exists with a nonzero level; a level 0 entry counts
                    // as not built, the same rule the next three cases use.
                    result = buildingInfo != null && buildingInfo.Level != 0;
                    break;
                // 已建锯木厂
				case SLGTutorialStepConditionCommonType.CREATE_BUILDING_SAWMILL:
                    buildingInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Sawmill);
                    result = buildingInfo != null && buildingInfo.Level != 0;
                    break;
                // 已建采石场
				case SLGTutorialStepConditionCommonType.CREATE_BUILDING_QUARRY:
					buildingInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Quarry);
                    result = buildingInfo != null && buildingInfo.Level != 0;
                    break;
				case SLGTutorialStepConditionCommonType.CREATE_BUILDING_BARRACKS:
					buildingInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Barracks);
					result = buildingInfo != null && buildingInfo.Level != 0;
					break;
				// 农田存在可收集资源
				case SLGTutorialStepConditionCommonType.EXIST_FARM_RESOURCE:

					buildingInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Farm);
					// With no farm the result keeps its starting value and the condition fails;
					// otherwise the building is cast to ResourcesBuildingModel and any reserves
					// above zero count.
					if (buildingInfo != null)
					{
						result = ((ResourcesBuildingModel)buildingInfo).Reserves > 0;
					}
					break;
				// 存在普通抽奖免费次数
				case SLGTutorialStepConditionCommonType.EXIST_NORMAL_DRAW:
					// True when the normal draw timer has run out (remainNormalSec at or below 0)
					// or at least one BasicAltarReelId item is held.
					result =  Singleton<DrawCardMgr>.instance.remainNormalSec <= 0 || Singleton<ItemMgr>.instance.IsEnough(DmConstant.BasicAltarReelId, 1);
					break;
				// 执行过普通抽奖
				case SLGTutorialStepConditionCommonType.CLICK_NORMAL_DRAW:
					result = Singleton<DrawCardMgr>.instance.clickNormalDraw;
					break;
				// 点击协议
				case SLGTutorialStepConditionCommonType.CLICK_PROTOL_DRAW:
					result = Singleton<DrawCardMgr>.instance.clickProtol;
					break;
                case SLGTutorialStepConditionCommonType.HEROINFO_TABTYPE:
                    // Compares the hero info window's current tab, as an int, with the first
                    // parameter; with no parameter the condition fails.
                    if (info.ParamList != null && info.ParamList.Count > 0)
                    {
                        result = (int)SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.togType == int.Parse(info.ParamList[0]);
                    }
                    break;
                case SLGTutorialStepConditionCommonType.EXIST_CITYMAP_CLOUD:

                    // Looks up city map key 2; true only when its map info exists and its unlock
                    // state is below Unlocked, so missing map info gives false.
                    var cityMapInfo = SLGGame.RefData.CityMapTable.CityMapsByKey(2);
                    var mapInfo = Singleton<CityMapModel>.instance.GetMapInfoByMapId(cityMapInfo.Id);

                    if (mapInfo != null && mapInfo.UnLockState < CityMapModel.SLGMapUnlockStatus.Unlocked)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case SLGTutorialStepConditionCommonType.ASTROLOGY_BEGIN:
                    // True while the main camera's UI camera is disabled.
                    result = !Singleton<WCGGame>.instance.mainCamera.uiCamera.enabled;
                    break;
                default:
					result = !info.Satisfy;
					break;

            }

			// Worked example: Satisfy false and GuildId 0 give result false, and false == false
			// returns true; with Satisfy true the same state returns false.
			result = info.Satisfy == result;
			return result;
        }
    }


    public class ShowWindow : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.SHOW_WINDOW;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var info = _stepConditionInfo as SLGTutorialStepConditionShowWindow;

            // Only the window on top of UiContext is compared, case-sensitively; the same window
            // lower in the stack does not count.
            return string.Compare(info.UIName, SlgUIMgr.instance.UiContext.Peek()) == 0;
        }
    }

	public class InStageScene : SLGTutorialStepConditionDealer
	{
		public override SLGTutorialStepConditionType stepConditionType
		{
			get
			{
				return SLGTutorialStepConditionType.IN_STAGE_SCENE;
			}
		}

		public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
		{
			SLGTutorialStepConditionInStageScene condition = _stepConditionInfo as SLGTutorialStepConditionInStageScene;
			// Stage type, scene type and view type must all match.
			return _ATWCGBasicGameStage.curLANRARIAGameStageType == condition.stageType &&
				_AWCGBasicUIScene.curWCGUISceneType == condition.sceneType && 
				_AWCGBasicUIScene.curWCGUIViewType == condition.viewType;
		}
	}

	public class OutStageScene : SLGTutorialStepConditionDealer
	{
		public override SLGTutorialStepConditionType stepConditionType
		{
			get
			{
				return SLGTutorialStepConditionType.OUT_STAGE_SCENE;
			}
		}

		public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
		{
			SLGTutorialStepConditionOutStageScene condition = _stepConditionInfo as SLGTutorialStepConditionOutStageScene;
			// Exact negation of InStageScene: passes as soon as any one of the three differs.
			return !(_ATWCGBasicGameStage.curLANRARIAGameStageType == condition.stageType &&
				_AWCGBasicUIScene.curWCGUISceneType == condition.sceneType && 
				_AWCGBasicUIScene.curWCGUIViewType == condition.viewType);
		}
	}

	public class BattleResult : SLGTutorialStepConditionDealer
	{
		public override SLGTutorialStepConditionType stepConditionType
		{
			get
			{
				return SLGTutorialStepConditionType.BATTLE_RESULT;
			}
		}

		public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
		{
            // Ignores the info and reads IsWin from the battle result window.
            return SLGBasicUIWnd<DMGGUIWndBattleResult, DMGGUIMonoBattleResult>.instance.IsWin;
		}
	}

    public class ExistArmySpeedUp : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.EXIST_ARMY_SPEEDUP;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            // Ignores the info; true while the magic barracks building has a recruiting entry.
            var barrackBuilding = (ArmyBuildingModel)Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.MagicBarracks);

            return !(barrackBuilding.recruiting == null);
        }
    }

	public class ExistBuildingSpeedUp : SLGTutorialStepConditionDealer
	{
		public override SLGTutorialStepConditionType stepConditionType
		{
			get
			{
				return SLGTutorialStepConditionType.EXIST_BUILDING_SPEEDUP;
			}
		}

		public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
		{
			var stepConditionInfo = _stepConditionInfo as SLGTutorialStepConditionExistBuildingSpeedUp;

			// The length check comes first, so a null queue or an Index past the end returns false
			// instead of reading the slot.
			if (Singleton<CityBuildModel>.instance.upgradeQueue != null && Singleton<CityBuildModel>.instance.upgradeQueue.Count > stepConditionInfo.Index)
			{
				return Singleton<CityBuildModel>.instance.upgradeQueue[stepConditionInfo.Index].IsUpgrade;
            }

            return false;
		}
	}

    public class ExistTeamHero : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.EXIST_TEAM_HERO;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var stepConditionInfo = _stepConditionInfo as SLGTutorialStepConditionExistTeamHero;
            BattleTeamInfo info = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(stepConditionInfo.TeamIndex);
            // A missing team gives false without reading the hero list.
            bool isExist = info != null && info.HeroList[stepConditionInfo.HeroIndex].HeroID != 0;
            // Exist 0 requires the slot to be empty and any other value requires a hero; e.g.
            // Exist 1 with HeroID 0 returns false.
            return !((stepConditionInfo.Exist == 0)) == isExist;
        }
    }
}

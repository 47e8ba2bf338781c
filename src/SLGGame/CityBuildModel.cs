/*
 * Keeps the client-side record of the buildings inside the city and answers lookups about them.
 * Each building is held in a master list, plus an upgradable-only list and a lookup grouped by
 * table Id; AddBuildingInMap and RemoveBuildingInMap keep these three in step. A separate upgrade
 * queue is keyed by BuildingUid. SetBuildingBehavior decodes each building's server feature bytes
 * into its model or into other singleton models, then usually asks for its bubble to be refreshed.
 * The constructor subscribes to the UPDATE message, so Release must be called to stop per-tick
 * updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GC2GS;
using SLGGame.RefData;
using GC2GS.p003_BldgOp.Extra;

namespace SLGGame
{
	//城内建筑
	public class CityBuildModel : Singleton<CityBuildModel>
	{
		public CityBuildModel()
		{
			// 时间更新
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
		}

		/// <summary>
		/// Master list of every building on the map; _update ticks each entry and most lookups
		/// below scan it linearly.
		/// </summary>
		private List<BaseBuildingModel> buildingInfos = new List<BaseBuildingModel>();

		/// <summary>
		/// Subset of buildingInfos whose table row has UpdateAble set; SortUpgradeList reorders it
		/// in place.
		/// </summary>
		public List<BaseBuildingModel> canUpgradeList = new List<BaseBuildingModel>();

		/// <summary>
		/// Buildings with a running upgrade, with no two entries sharing a BuildingUid (see
		/// AddUpgradeInfo).
		/// </summary>
		public List<BaseBuildingModel> upgradeQueue = new List<BaseBuildingModel>();

		//Id为index
		private Dictionary<int,List<BaseBuildingModel>> buildingIdDict = new Dictionary<int,List<BaseBuildingModel>>();

		/// <summary>
		/// Empties every collection and discards the bubble manager's state, but leaves the UPDATE
		/// subscription in place, so the singleton keeps ticking afterwards.
		/// </summary>
		public void ClearData()
		{
			buildingInfos.Clear();
			canUpgradeList.Clear();
			upgradeQueue.Clear();
			buildingIdDict.Clear ();
			BuildingBubbleMgr.instance.Discard ();
		}

		public void Release()
		{
			// Must pair with the registration in the constructor; without it _update keeps running
			// on every UPDATE message.
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
		}

		/// <summary>
		/// The argument is ignored; each building's own _update receives null.
		/// </summary>
		private void _update(object _objs)
		{
			//遍历buildinginfo刷新
			if(buildingInfos.Count > 0)
			{
				//倒着循环防止过程修改容器
				for(int index = buildingInfos.Count - 1; 0 <= index ; index--)
				{
					// Walking from the end means that if a building's update removes itself from
					// buildingInfos, the entries not yet visited keep their indices.
					BaseBuildingModel info = buildingInfos[index];
					info._update(null);
				}
			}
		}

		//初始化每个建筑需要解析对应的行为数据
		public void SetBuildingBehavior(byte[] strData,BaseBuildingModel info)
		{
			// Null or empty data leaves the model untouched, including any recruiting or curing
			// state it already has.
			if(strData == null || strData.Length <= 0)
			{
				return;		
			}

			// 根据ID获取建筑类型
			BuildingInfo refData = info.RefData;
			// The branches cast info to a subclass; this only works if the model was made by
			// CreateBuildingData, which picks the same subclass for the same building type.
			switch (refData.BuildingType) 
			{
			case EnumBuildingType.MagicBarracks:
				GC2GS_Barracks_Feature _bfeature = new GC2GS_Barracks_Feature();
				_bfeature.readPackage(strData);
				ArmyBuildingModel _model = info as ArmyBuildingModel;
				// Recruiting state is cleared before the new data is applied, so a package without
				// a recruit leaves the barracks idle rather than keeping stale data.
				_model.recruiting = null;
				_model.BuildingState = ArmyBuildingState.None;
				_model.SetManageTime(0.0f);
				_model.SetManageTotalTime(0);

				if(_bfeature.getRecruitingInfo().getType() != 0)
				{
					//训练建筑数据
					var data = SoliderDocTable.SoliderDocsByKey(_bfeature.getRecruitingInfo().getType());
					// A recruit is applied only when the soldier's table row belongs to this
					// barracks kind; a soldier of the other barracks kind leaves the building in
					// the None state.
					if(data.BarracksType == EnumBarracksType.MagicBarracks)
					{
						_model.SetRecruiting(_bfeature.getRecruitingInfo().getType(),_bfeature.getRecruitingInfo().getQuanity());
						_model.BuildingState = ArmyBuildingState.Recruit;
					}

				}
				// Sent on every parsed package, even when nothing is recruiting, so an idle bubble
				// is redrawn too.
				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.Barracks:
				GC2GS_Barracks_Feature bfeature = new GC2GS_Barracks_Feature();
				bfeature.readPackage(strData);
				ArmyBuildingModel model = info as ArmyBuildingModel;
				model.recruiting = null;
				model.BuildingState = ArmyBuildingState.None;
				model.SetManageTime(0.0f);
				model.SetManageTotalTime(0);

				// Same handling as the MagicBarracks branch, except that it accepts only soldiers
				// whose BarracksType is Barracks.
				if(bfeature.getRecruitingInfo().getType() != 0)
				{
					//训练建筑数据
					var data = SoliderDocTable.SoliderDocsByKey(bfeature.getRecruitingInfo().getType());
					if(data.BarracksType == EnumBarracksType.Barracks)
					{
						model.SetRecruiting(bfeature.getRecruitingInfo().getType(),bfeature.getRecruitingInfo().getQuanity());
						model.BuildingState = ArmyBuildingState.Recruit;
					}

				}
				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.Hospital:
				GC2GS_Hospital_Feature hfeature = new GC2GS_Hospital_Feature();
				hfeature.readPackage(strData);
				ArmyBuildingModel hmodel = info as ArmyBuildingModel;
				// The cure list is rebuilt from scratch, so each package holds the full set of
				// wounded being cured, not a change to it.
				hmodel.cureingList.Clear();
				hmodel.BuildingState = ArmyBuildingState.None;
				hmodel.SetManageTime(0.0f);
				hmodel.SetManageTotalTime(0);

				for(int index = 0;index < hfeature.getCuringWoundedInfo().Count;index++)
				{
					GC2GS_SoldierInfo solider = hfeature.getCuringWoundedInfo()[index];
					hmodel.AddCureModel(solider.getType(),solider.getQuanity());
				}
				
				// The state becomes Cure as soon as one wounded entry is present; an empty list
				// leaves it at None.
				if(hfeature.getCuringWoundedInfo().Count > 0)
				{
					hmodel.BuildingState = ArmyBuildingState.Cure;
				}
				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.GoldMine:
			case EnumBuildingType.Sawmill:
			case EnumBuildingType.Quarry:
			case EnumBuildingType.Smelt:
			case EnumBuildingType.Farm:
				ResourcesBuildingModel resModel = info as ResourcesBuildingModel;
				GC2GS_RsBldg_Feature rfeature = new GC2GS_RsBldg_Feature();
				rfeature.readPackage(strData);

				// Only the stored reserve value is taken from the resource package.
				resModel.Reserves = rfeature.getPreRs();

				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.Ordnance:
				GC2GS_Ordnance_Feature ordnancefeature = new GC2GS_Ordnance_Feature();
				ordnancefeature.readPackage(strData);

				//存储机关术数据
				for(int index = 0;index < ordnancefeature.getApparatuses().Count ;++ index)
				{
					// Ids already known to ApparatusModel are skipped, so repeated packages do not
					// add duplicate entries.
					int id = ordnancefeature.getApparatuses()[index];
					var data = Singleton<ApparatusModel>.instance.GetApparatusById(id);
					if(data == null)
					{
						data = new ApparatusItemModel(id);
						Singleton<ApparatusModel>.instance.AddApparatus(data);
					}
				}

				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;
			case EnumBuildingType.Institute:
				GC2GS_Institute_Feature instituteFeature = new GC2GS_Institute_Feature();
				instituteFeature.readPackage(strData);

				//存储科技数据
				for(int index = 0;index < instituteFeature.getSciences().Count ;++ index)
				{
					int id = instituteFeature.getSciences()[index];
					// Unlike the Ordnance branch, this one does not check for an existing entry
					// first, so every id in the package is passed to ScienceModel.
					var data = new ScienceItemModel(id);
					Singleton<ScienceModel>.instance.AddScienceItemInfo(data);
				}

				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.PetSchool:
				GC2GS_Astrology_Feature AstrologyFeature = new GC2GS_Astrology_Feature();
				AstrologyFeature.readPackage(strData);

				//存储占星术数据
				for(int index = 0;index < AstrologyFeature.getSkill().Count ;++ index)
				{
					// Each skill id becomes a new AstrologyItemModel and is passed to
					// AstrologyModel, again without an existence check.
					int id = AstrologyFeature.getSkill()[index];
					var data = new AstrologyItemModel(id);
					Singleton<AstrologyModel>.instance.AddScienceItemInfo(data);
				}

				SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE,info);

				break;

			case EnumBuildingType.Castle:
				//城堡
				GC2GS_Castle_Feature castleFeature = new GC2GS_Castle_Feature();
				castleFeature.readPackage(strData);
				// The castle's data goes into ProsperityModel instead of the building model, and
				// this branch sends no bubble message.
				Singleton<ProsperityModel>.instance.CurrentProsperity = castleFeature.getProsperity();
				Singleton<ProsperityModel>.instance.MaxProsperity = castleFeature.getMaxProsperity();
				Singleton<ProsperityModel>.instance.ReversionTime = castleFeature.getRemainTm();

				break;
			case EnumBuildingType.CityWall:
				GC2GS_CityWall_Feature wallInfo = new GC2GS_CityWall_Feature();
				wallInfo.readPackage(strData);

				WallBuidlingModel wallBuildingModel = info as WallBuidlingModel;
				// Wall blood is cast to int for CurrentDurable; the CityWall branch also sends no
				// bubble message.
				wallBuildingModel.CurrentDurable = (int)wallInfo.getWallBlood();
				wallBuildingModel.towerId = wallInfo.getTowerId();
				break;
			}
		}

		/// <summary>
		/// Returns the highest Level among buildings sharing this table Id, or 0 when there are
		/// none, e.g. levels 3, 7, 5 give 7.
		/// </summary>
		public int GetMaxLevel(int buildingId)
		{
			int maxLevel = 0;
			List<BaseBuildingModel> buildingModels = CityBuildModel.instance.GetSameTypeBuilding(buildingId);
			for(int index = 0; index < buildingModels.Count ; index++)
			{
				if(maxLevel < buildingModels[index].Level)
				{
					maxLevel = buildingModels[index].Level;
				}
			}
			return maxLevel;
		}

		/// <summary>
		/// Because the comparison is strict and starts from 0, this returns null when there are no
		/// such buildings or all are level 0, and on a tie it keeps the first one in insertion
		/// order.
		/// </summary>
		public BaseBuildingModel GetMaxLevelBuildingModel(int buildingId)
		{
		    BaseBuildingModel buildingModel = null;
			int maxLevel = 0;
			List<BaseBuildingModel> buildingModels = CityBuildModel.instance.GetSameTypeBuilding(buildingId);
			for(int index = 0; index < buildingModels.Count ; index++)
			{
				if(maxLevel < buildingModels[index].Level)
				{
					maxLevel = buildingModels[index].Level;
					buildingModel = buildingModels[index];
				}
			}
			return buildingModel;
		}

		/// <summary>
		/// Runs both requirement checks once per upgradable building, with the caller's flag,
		/// before any comparisons are made.
		/// </summary>
		private void InitInfoBeforeSort(bool isNeedCalculateAgain)
		{
			for (int i = 0; i < canUpgradeList.Count; i++)
			{
				BaseBuildingModel info = canUpgradeList[i];
				info.IsAchieveRequireLevel(isNeedCalculateAgain);
				info.IsAchieveRequireItem(isNeedCalculateAgain);
			}
		}

		/// <summary>
		/// Orders canUpgradeList in place: buildings not at max level come first, then those with
		/// IsUpgrade set, then those meeting the level requirement, then those meeting the resource
		/// requirement, and finally ascending table Id.
		/// </summary>
		public void SortUpgradeList(bool isNeedCalculateAgain = true)
		{
			InitInfoBeforeSort(isNeedCalculateAgain);
			canUpgradeList.Sort((BaseBuildingModel info1, BaseBuildingModel info2) => {

				//1.资源是否达标
				bool rs1 = info1.IsAchieveRequireItem(false);
				bool rs2 = info2.IsAchieveRequireItem(false);

				//3.等级需求
				bool level1 = info1.IsAchieveRequireLevel (false);
				bool level2 = info2.IsAchieveRequireLevel (false);

                //4.是否满级
                bool isMax1 = info1.IsMaxLevel();
                bool isMax2 = info2.IsMaxLevel();

                // Max-level buildings sink to the end whatever else is true of them.
                if (isMax1 && !isMax2)
                {
                    return 1;
                }
                else if (!isMax1 && isMax2)
                {
                    return -1;
                }

                //2.建造->升级
                if (info1.IsUpgrade && !info2.IsUpgrade)
				{
					return -1;
				}
				else if (!info1.IsUpgrade && info2.IsUpgrade)
				{
					return 1;
				}


                //5.等级需求
                if (level1 && !level2)
				{
				    return -1;
				}
				else if (!level1 && level2)
				{
				    return 1;
				}


				// Resources are compared only after level, so a building that meets its level but
				// lacks resources still sorts ahead of one that lacks the level but has the
				// resources.
				if (rs1 && !rs2)
				{
				    return -1;
				}
				else if (!rs1 && rs2)
				{
				    return 1;
				}

				//6.Id排序
				if (info1.RefData.Id < info2.RefData.Id)
				{
				    return -1;
				}
				else if (info1.RefData.Id > info2.RefData.Id)
				{
				    return 1;
				}

			    // Buildings with the same table Id compare equal; List.Sort is not stable, so
			    // their relative order can change between sorts.
			    return 0;
			});
		}

		public void AddUpgradeInfo(BaseBuildingModel _info)
		{
			// A building with no upgrade time left is never queued.
			if(_info.UpgradeTime <= 0)
				return;
			
			bool contain = false;
			// Matching is by BuildingUid, so a second model object for an already queued building
			// is not added.
			for(int index = upgradeQueue.Count - 1;0 <= index;--index)
			{
				BaseBuildingModel tempInfo = upgradeQueue[index];
				if(_info.BuildingUid == tempInfo.BuildingUid)
				{
					contain = true;
					break;
				}
			}

			if(!contain)
			{
				upgradeQueue.Add(_info);
			}
		}

		/// <summary>
		/// Finds a queued entry by BuildingUid but then removes the passed object itself, and
		/// returns after the first match.
		/// </summary>
		public void RemoveUpgradeInfo(BaseBuildingModel _info)
		{
			for(int index = upgradeQueue.Count - 1;0 <= index;--index)
			{
				BaseBuildingModel tempInfo = upgradeQueue[index];
				if(_info.BuildingUid == tempInfo.BuildingUid)
				{
					upgradeQueue.Remove(_info);
					return;
				}
			}
		}

		/////////////////////////////////////////////////Api
		// 获取建筑信息
		public List<BaseBuildingModel> GetBuildingInfo()
		{
			// Hands out the live master list, so changes made by callers change this model's data
			// directly.
			return buildingInfos;
		}

		/// <summary>
		/// Picks the model subclass from the table's building type: resource producers, army
		/// buildings (barracks, hospital, magic barracks), the city wall, and the base model for
		/// every other type.
		/// </summary>
		public BaseBuildingModel CreateBuildingData(GC2GS_BldgInfo info, BuildingInfo refData)
		{
			BaseBuildingModel data;

			switch (refData.BuildingType)
			{
				// 资源产出型建筑
				case EnumBuildingType.GoldMine:
				case EnumBuildingType.Sawmill:
				case EnumBuildingType.Quarry:
				case EnumBuildingType.Smelt:
				case EnumBuildingType.Farm:
					data = new ResourcesBuildingModel(info, refData);
					break;

				//兵营
                case EnumBuildingType.Barracks:
				case EnumBuildingType.Hospital:
				case EnumBuildingType.MagicBarracks:
					data = new ArmyBuildingModel(info, refData);
					break;
				case EnumBuildingType.CityWall:
					data = new WallBuidlingModel(info, refData);
					break;
				default:
					data = new BaseBuildingModel(info, refData);
					break;
			}

			return data;
		}

		/// <summary>
		/// Must use the same type-to-subclass mapping as CreateBuildingData, or the cast yields
		/// null and the ReSetData call fails.
		/// </summary>
		public void ReSetBuildingData(GC2GS_BldgInfo info, BuildingInfo refData, BaseBuildingModel _bInfo)
		{
			switch (refData.BuildingType)
			{
				case EnumBuildingType.GoldMine:
				case EnumBuildingType.Sawmill:
				case EnumBuildingType.Quarry:
				case EnumBuildingType.Smelt:
				case EnumBuildingType.Farm:
					(_bInfo as ResourcesBuildingModel).ReSetData(info);
					break;

				//兵营
				case EnumBuildingType.Barracks:
				case EnumBuildingType.Hospital:
				case EnumBuildingType.MagicBarracks:
					(_bInfo as ArmyBuildingModel).ReSetData(info);
					break;
				case EnumBuildingType.CityWall:
					(_bInfo as WallBuidlingModel).ReSetData(info);
					break;
				default:
					_bInfo.ReSetData(info);
					break;
			}
		}

		//创建建筑位置信息
		public BaseBuildingModel CreateBuildingData(int id)
		{
			// 根据ID获取建筑类型
			var refData = BuildingInfoTable.BuildingInfosByKey(id);

			// Same mapping as the overload above, but builds a model from table data alone, with
			// no server building info.
			BaseBuildingModel data;
			
			switch (refData.BuildingType)
			{
			// 资源产出型建筑
			case EnumBuildingType.GoldMine:
			case EnumBuildingType.Sawmill:
			case EnumBuildingType.Quarry:
			case EnumBuildingType.Smelt:
			case EnumBuildingType.Farm:
				data = new ResourcesBuildingModel(refData);
				break;

				//兵营
			case EnumBuildingType.Barracks:
			case EnumBuildingType.Hospital:
			case EnumBuildingType.MagicBarracks:
				data = new ArmyBuildingModel(refData);
				break;
			case EnumBuildingType.CityWall:
				data = new WallBuidlingModel(refData);
				break;
			default:
				data = new BaseBuildingModel(refData);
				break;
			}
			
			return data;
		}

		/// <summary>
		/// Run after the buildings are added: sets storage capacity for resource buildings and
		/// registers bubble candidates for each building.
		/// </summary>
		public void InitBuilding()
		{
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				var item = buildingInfos[index];
                InitResourcesCapacity(item);
				InitBuildingBubble(item);
			}
		}

		public void AddBuildingInMap(BaseBuildingModel building)
		{
			// Every building goes into the master list; only UpdateAble ones also go into
			// canUpgradeList.
			buildingInfos.Add(building);
			BuildingInfo info = building.RefData;

			//保存有升级相关内容
			if(info.UpdateAble == true)
			{
				canUpgradeList.Add(building);
			}

			//建筑根据id分组
			List<BaseBuildingModel> buildings;
			// Groups by table Id, creating the group list the first time an Id is seen.
			if(buildingIdDict.TryGetValue(info.Id , out buildings))
			{
				buildings.Add(building);
			}
			else
			{
				buildings = new List<BaseBuildingModel>();
				buildings.Add(building);
				buildingIdDict[info.Id] = buildings;
			}
		}

		/// <summary>
		/// Linear search by uid; an unknown uid does nothing. The building is taken out of the
		/// master list, the upgradable list and its Id group, but not out of upgradeQueue.
		/// </summary>
		public void RemoveBuildingInMap(long _buildingUid)
		{
			BaseBuildingModel info = null;
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				if (buildingInfos[index].BuildingUid == _buildingUid)
				{
					info = buildingInfos[index];
					break;
				}
			}

			if (info == null)
			{
				return;
			}

			BuildingInfo refData = info.RefData;
			if (refData.UpdateAble && canUpgradeList.Contains(info))
			{
				canUpgradeList.Remove(info);
			}

			//移除分组
			List<BaseBuildingModel> buildings;
			if(buildingIdDict.TryGetValue(refData.Id , out buildings))
			{
				buildings.Remove(info);
			}

			buildingInfos.Remove(info);

			info = null;
		}

		/// <summary>
		/// When no building has this Id, a fresh empty list is returned; adding to it has no effect
		/// on this model, whereas a found list is the live group.
		/// </summary>
		public List<BaseBuildingModel> GetSameTypeBuilding(int id)
		{
			List<BaseBuildingModel> buildings;
			buildingIdDict.TryGetValue(id,out buildings);

			//没有返回空值
			if(buildings == null)
			{
				return new List<BaseBuildingModel>();
			}

			return buildings;
		}

		/// <summary>
		/// Returns the first building with this ViewId; a miss logs an error and returns null.
		/// </summary>
		public BaseBuildingModel GetBuildingInfoByViewId(int viewId)
		{
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				BaseBuildingModel info = buildingInfos[index];
				if (viewId == info.ViewId)
				{
					return info;
				}
			}
			UnityEngine.Debug.LogError ("找不到该建筑：" + viewId);
			return null;
		}

		public bool IsHaveBuildingByRefdataId(int _Id)
		{
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				BuildingInfo refData = buildingInfos[index].RefData;
				if (refData.Id == _Id) 
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A miss logs at normal level, not as an error, and returns null.
		/// </summary>
		public BaseBuildingModel GetBuildingInfoByUId(long uid)
		{
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				BaseBuildingModel info = buildingInfos[index];
				if (uid == info.BuildingUid)
				{
					return info;
				}
			}
			Debug.Log ("找不到该uid建筑：" + uid);
			return null;
		}

		/// <summary>
		/// Returns only the first building of this type in insertion order, or null when there is
		/// none.
		/// </summary>
		public BaseBuildingModel GetBuildingInfoByBuildingType(EnumBuildingType type)
		{
			for (int index = 0; index < buildingInfos.Count; ++index)
			{
				BaseBuildingModel info = buildingInfos[index];
				if (type == info.RefData.BuildingType)
				{
					return info;
				}
			}
			return null;
		}


		//通过id转换建筑升级的id
		public int GetBuildingUpgradeId(int buildingId, int level)
		{
			// Packs a building Id and level into one number, e.g. Id 5 at level 3 gives 10000 +
			// 500 + 3 = 10503; this only decodes correctly when both values are below 100.
			int upgradeId = 10000 + buildingId * 100 + level;
			return upgradeId;
		}

		//通过建筑升级的id转换为建筑id
		public int GetBuildingId(int buildingId)
		{
			// Reverses the packing above: 10503 / 100 = 105, and 105 % 100 = 5.
			int id = buildingId / 100 % 100;
			return id;
		}

		//通过建筑id获取建筑等级
		public int GetBuildingLevel(int buildingId)
		{
			// The level is kept in the last two digits: 10503 % 100 = 3.
			int level = buildingId % 100;
			return level;
		}

		/// <summary>
		/// Returns the level of the first building with this table Id, or 0 if none exists;
		/// GetMaxLevel returns the highest level instead.
		/// </summary>
		public int GetBuildingLevelById(int buildingId)
		{
			for (int index = 0;  index < buildingInfos.Count; ++index)
			{
				if(buildingId == buildingInfos[index].RefData.Id)
				{
					return buildingInfos[index].Level;
				}
			}
			return 0;
		}

		public void InitResourcesCapacity(BaseBuildingModel info)
		{
			BuildingInfo refData = info.RefData;
			EnumBuildingType type = refData.BuildingType;
			// Same five resource types that CreateBuildingData turns into ResourcesBuildingModel,
			// so the direct cast matches that choice.
			if (type == EnumBuildingType.GoldMine || type == EnumBuildingType.Sawmill ||
			    type == EnumBuildingType.Quarry || type == EnumBuildingType.Smelt ||
			    type == EnumBuildingType.Farm)
			{
				ResourcesBuildingModel resources = (ResourcesBuildingModel) info;
				resources.SetMaxCapacity(info.RefData.Id);
			}
		}

		public void InitBuildingBubble(BaseBuildingModel info)
		{
			BuildingInfo refData = info.RefData;
			// Only these types are registered for bubbles; the city wall and any type not listed
			// get none.
			switch (refData.BuildingType)
			{
				case EnumBuildingType.Castle:
				case EnumBuildingType.GoldMine:
				case EnumBuildingType.Sawmill:
				case EnumBuildingType.Quarry:
				case EnumBuildingType.Smelt:
				case EnumBuildingType.Farm:
				case EnumBuildingType.Institute:
				case EnumBuildingType.Barracks:
				case EnumBuildingType.Hospital:
				case EnumBuildingType.Ordnance:
				case EnumBuildingType.PetSchool:
				case EnumBuildingType.Altar:
				case EnumBuildingType.MagicBarracks:
					BuildingBubbleMgr.instance.AddNeedBuildingBubbleUid(info.BuildingUid);
					break;
			}
		}

		/// <summary>
		/// Requests a bubble refresh through the message bus for this building.
		/// </summary>
		public void CreateBuildingBubble(BaseBuildingModel info)
		{
			SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, info);
		}

		//有排队中的建筑数量
		private int armsBuildingRuningCount = 0;

		public int ArmsBuildingRuningCount
		{
			get { return armsBuildingRuningCount; }
		}

		/// <summary>
		/// Building types whose running work counts toward ArmsBuildingRuningCount; for each type
		/// only the first building found is checked.
		/// </summary>
		private SLGGame.RefData.EnumBuildingType[] armsBuildingTypeArray =
		{
			EnumBuildingType.Barracks,EnumBuildingType.Hospital,EnumBuildingType.Institute,
			EnumBuildingType.Ordnance,EnumBuildingType.PetSchool,EnumBuildingType.MagicBarracks
		};

		/// <summary>
		/// Recounts busy army-type buildings from scratch on each call: barracks with a recruit, a
		/// hospital with wounded in cure, or an institute, ordnance or pet school whose own model's
		/// upgrade queue is not empty.
		/// </summary>
		public void RefreshArmsBuildingRuningCount()
		{
			armsBuildingRuningCount = 0;
			for (int i = 0; i < armsBuildingTypeArray.Length; i++)
			{
				BaseBuildingModel btModel = GetBuildingInfoByBuildingType (armsBuildingTypeArray [i]);
				if (btModel != null)
				{
					switch (armsBuildingTypeArray[i])
					{
					    case SLGGame.RefData.EnumBuildingType.Barracks:
						    case SLGGame.RefData.EnumBuildingType.MagicBarracks:
                                ArmyBuildingModel abModel = btModel as ArmyBuildingModel;
                                if (abModel.recruiting != null)
                                {
                                    armsBuildingRuningCount++;
                                    
                                }
                                break;
                            
					    case SLGGame.RefData.EnumBuildingType.Hospital:
							ArmyBuildingModel hmodel = btModel as ArmyBuildingModel;
							if (hmodel.cureingList.Count > 0)
                            {
                                armsBuildingRuningCount++;
                            }
                            break;
					    case SLGGame.RefData.EnumBuildingType.Institute:
							if (ScienceModel.instance.upgradeQueue.Count > 0)
                            {
                                armsBuildingRuningCount++;
                            }
                            break;
					    case SLGGame.RefData.EnumBuildingType.Ordnance:
							if (ApparatusModel.instance.upgradeQueue.Count > 0)
                            {
                                armsBuildingRuningCount++;
                            }
                            break;
					    case SLGGame.RefData.EnumBuildingType.PetSchool:
							if (AstrologyModel.instance.upgradeQueue.Count > 0)
                            {
                                armsBuildingRuningCount++;
                            }
                            break;
                    }
				}
			}
            // Caps the count at the character's HoldArmsBuildingNum, e.g. four busy buildings with
            // a hold of 2 gives 2, before listeners are notified.
            armsBuildingRuningCount = Mathf.Clamp(armsBuildingRuningCount, 0, CharacterMgr.instance.HoldArmsBuildingNum);

			SlgMsgSend.SendMsg (SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK,null);
        }		
	}
}

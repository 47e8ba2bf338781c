/*
 * Shows the city wall detail window. It has three progress rows: allied garrison against CoopNum,
 * own garrison against GarNum, and current durability against the effect-adjusted maximum. It also
 * shows the tower name and which tower levels are unlocked. The rows are created once at init and
 * discarded in _onDiscard. InitWnd refills everything on show and again on each wall upgrade
 * message received while the window is visible. The development button opens the research window
 * for the next tower science.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIWndBuildingWall : SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>
	{
		//*******************protected variables********************
		public GUIWndBuildingWall() : base(EALUIWndLayer.NORMAL){}
		protected override string _monoAssetPath {get {return GUIMonoBuildingWall.assetPath;}}
		protected override string _monoObjName {get {return GUIMonoBuildingWall.objName;}}
		protected override ALResourceCore _resourceCore {get {return SLGGameResModule.instance;}}

		//*******************private variables********************
		private GUIWndSubBuildingWallItem helpDefenseItem;
		private GUIWndSubBuildingWallItem myselfDefenseItem;
		private GUIWndSubBuildingWallItem wallDurableItem;

		/// <summary>
		/// If the view is missing, the rows stay null, and the null checks in InitWnd and
		/// RefreshGarrisonCount then skip them.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if(null == wnd) return;

			helpDefenseItem = new GUIWndSubBuildingWallItem(wnd.helpDefenseItem,WallItemType.HelpDefense);
			myselfDefenseItem = new GUIWndSubBuildingWallItem(wnd.myselfDefenseItem,WallItemType.MyselfDefense);
			wallDurableItem = new GUIWndSubBuildingWallItem(wnd.wallDurableItem,WallItemType.WallDurable);

			ALUGUICommon.combineBtnClick(wnd.closeBtn,_onClickCloseBtn);
			ALUGUICommon.combineBtnClick(wnd.developmentBtn,_onClickDevelopmentBtn);
		}

		protected override void _onShowWnd()
		{
			// Registered on show and removed on hide, so refreshes happen only while the window is
			// visible.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _refreshCallBack);

			InitWnd();
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _refreshCallBack);
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			if(helpDefenseItem != null)
			{
				helpDefenseItem.discard();
				helpDefenseItem = null;
			}

			if(myselfDefenseItem != null)
			{
				myselfDefenseItem.discard();
				myselfDefenseItem = null;
			}
	
			if(wallDurableItem != null)
			{
				wallDurableItem.discard();
				wallDurableItem = null;
			}
		}

		private void InitWnd()
		{
			// The cast assumes the CityWall building record is a WallBuidlingModel, and wallModel
			// is used without a null check.
			WallBuidlingModel wallModel = (WallBuidlingModel)(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType (EnumBuildingType.CityWall));
			if(helpDefenseItem != null)
			{
				//	援助城防中守军数量
				helpDefenseItem.Init(Singleton<WorldMapMgr>.instance.OtherPlayerGarrisonCount,wallModel.WallRefData.CoopNum);
			}

			if(myselfDefenseItem != null)
			{
				//	驻守部队数量
				int garrisonNum = Singleton<BattleTeamMgr>.instance.GetGarrisonNum();
				myselfDefenseItem.Init(garrisonNum,wallModel.WallRefData.GarNum);
			}

			if(wallDurableItem != null)
			{
				//	自己的城墙当前耐久度
				int maxDurable = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,wallModel.WallRefData.WallDur);
				wallDurableItem.Init((int)wallModel.CurrentDurable,maxDurable);
			}

			int towerId = wallModel.towerId;
			// A towerId of 0 means no tower yet, so the unlock hint text is shown in place of a
			// tower name.
			if(towerId == 0)
			{
				ALUGUICommon.setLabelTxt(wnd.levelTxt,SLGLanguageSqlite.instance.getLanguage("BartizanUnlock"));
			}
			else
			{
				Actor actorRefData = ActorTable.ActorsByKey(towerId);
				ALUGUICommon.setLabelTxt(wnd.levelTxt,SLGLanguageSqlite.instance.getLanguage(actorRefData.Name));
			}

			//	城楼的等级
			int level = 0;
			// The level is the 1-based position of towerId in the TowerLevel list, or 0 if it is
			// not found. E.g. a match at index 2 gives level 3, which marks the first three
			// entries as unlocked.
			for(int i = 0; i < GeneralTable.Instance.TowerLevelLength; i++)
			{
				if(towerId == GeneralTable.Instance.TowerLevel(i))
				{
					level = i + 1;

					break;
				}
			}

			for(int i = 0;i < wnd.infoTxtArray.Length;i++)
			{
				// Entries are skipped when either array slot is null; unlockInfoTxtArray must be
				// at least as long as infoTxtArray.
				if(wnd.infoTxtArray[i] == null || wnd.unlockInfoTxtArray[i] == null) continue;

				// Unlocked entries turn green and hide their unlock hint; locked entries grey out
				// both texts and show the hint.
				if(i < level)
				{
					(wnd.infoTxtArray[i] as Graphic).color = new Color(0.062f,0.615f,0.023f,1.0f);

					ALUGUICommon.setGameObjEnable(wnd.unlockInfoTxtArray[i],false);
				}
				else
				{
					(wnd.infoTxtArray[i] as Graphic).color = Color.gray;
					(wnd.unlockInfoTxtArray[i] as Graphic).color = Color.gray;

					ALUGUICommon.setGameObjEnable(wnd.unlockInfoTxtArray[i],true);
				}
			}
		}

		private void _onClickCloseBtn(GameObject _go)
		{
			hideWnd ();
		}

		private void _onClickDevelopmentBtn(GameObject _go)
		{
			var institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);

			// Without an institute, a tip built from "wallBartizanUnlock" with argument "1" is
			// shown instead.
			if (institute == null)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("wallBartizanUnlock", "1"));
			}
			else
			{
				int scienceId = 0;
				// Walks the tower science list in order and opens the first science that is
				// unresearched or below its level cap. The last entry is opened whatever its
				// state.
				for (int i = 0; i < GeneralTable.Instance.BartizanScienceIdListLength; ++i)
				{
					// The list value is divided by 100 to get the science id, e.g. 12305 gives
					// 123.
					scienceId = GeneralTable.Instance.BartizanScienceIdList(i) / 100;
					var item = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelBySciencId(scienceId);
					// The break on a null item comes before item.RefData is read; the last-index
					// test makes sure some window opens.
					if (item == null || i == GeneralTable.Instance.BartizanScienceIdListLength - 1)
					{
						SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.OpenWnd(scienceId);
						break;
					}

					var curLv = item.RefData.ScienceLv;
					var maxLv = item.TypeRefData.ScienceLvLimt;

					if (curLv < maxLv)
					{
						SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.OpenWnd(scienceId);
						break;
					}
				}	
			}
		}

		/// <summary>
		/// The message payload is ignored, and the whole window is rebuilt.
		/// </summary>
		private void _refreshCallBack(object _objs)
		{
			InitWnd();
		}

		/// <summary>
		/// Refreshes only the allied garrison row, for callers whose garrison count has changed
		/// without a full wall update.
		/// </summary>
		public void RefreshGarrisonCount()
		{
			WallBuidlingModel wallModel = (WallBuidlingModel)(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall));
			if(helpDefenseItem != null)
			{
				//	援助城防中守军数量
				helpDefenseItem.Init(Singleton<WorldMapMgr>.instance.OtherPlayerGarrisonCount,wallModel.WallRefData.CoopNum);
			}
		}
	}
}

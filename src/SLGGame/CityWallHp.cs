/*
 * Runs the city wall durability repair window: current versus maximum durability, base and
 * effective recovery rates, time left to full, and the diamond cost to finish at once. On show it
 * registers for the speed-up callback, the wall-upgrade callback and the per-second timer, then
 * InitWnd loads the wall and science models and sets the values that stay fixed, while RefreshUi
 * redraws the values that change. Hiding the window unregisters the same three handlers.
 * WallSpeedUpInterface adapts a wall model to the speed-up window base type and sends
 * speed-restore requests for the wall's id, with a restore type, an item id and a count.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// 城墙耐久修复.
	/// </summary>
	public class GUIWndWallHp : SLGBasicUIWnd<GUIWndWallHp, GUIMonoWallHp>
	{
		private WallBuidlingModel currentModel;
		private ScienceItemModel scienceItemModel;
		/// <summary>
		/// Maximum durability after passive effects, set in InitWnd and used by RefreshUi as the
		/// full value for the progress bar and the time left.
		/// </summary>
		private int maxDur;
		/// <summary>
		/// Diamond cost recomputed by every RefreshUi; the immediate button compares the player's
		/// diamonds with it.
		/// </summary>
		private int currentCostGold;
		/// <summary>
		/// ReWallDur is treated as durability per second (RefreshUi divides by it to get seconds),
		/// so multiplying by 3600 gives the hourly rate; for example 0.5 gives 1800.
		/// </summary>
		private float originalRecoverSpeed;
		private int orginNeedTime;

		public GUIWndWallHp() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoWallHp.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoWallHp.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
			ALUGUICommon.combineBtnClick(wnd.speedBtn, _onClickSpeedBtn);
			ALUGUICommon.combineBtnClick(wnd.immediatelyBtn, _onClickImmediatelyBtn);
		}


		/// <summary>
		/// The handlers are registered before InitWnd, so a callback never arrives before the
		/// models have been loaded.
		/// </summary>
		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_WALLHP_CALLBACK, _refreshCallBack);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _refreshCallBack);
			SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshUi);
			InitWnd();
		}

		/// <summary>
		/// Unregisters exactly the handlers added in _onShowWnd, so the per-second refresh stops
		/// while the window is hidden.
		/// </summary>
		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_WALLHP_CALLBACK, _refreshCallBack);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, _refreshCallBack);
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshUi);
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		private void InitWnd()
		{
			currentModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
			// The lookup can return null; RefreshUi skips the cost display in that case.
			scienceItemModel = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(2011);
			originalRecoverSpeed = currentModel.WallRefData.ReWallDur*3600;
			ALUGUICommon.setLabelTxt(wnd.originalRecoverTxt, SLGLanguageSqlite.instance.getLanguage("CountDown", (int)(originalRecoverSpeed)));
			ALUGUICommon.setLabelTxt(wnd.realRecoverTxt, SLGLanguageSqlite.instance.getLanguage("CountDown", (int)(currentModel.RealRecoverSpeed*3600)));
			maxDur = (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur, currentModel.WallRefData.WallDur);
			ALUGUICommon.setLabelTxt(wnd.durableTxt, maxDur);
			// Adds 0.5 before truncating so the percentage rounds to nearest; for example 0.125
			// gives 12.5 + 0.5 = 13.
			int upPer = (int)(Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.ReWallDur, BuffValueType.Percent) * 100 + 0.5f);
			ALUGUICommon.setLabelTxt(wnd.recoverPerTxt, upPer+"%");
			// Fills the time, progress and cost fields straight away instead of waiting for the
			// first timer tick.
			RefreshUi(null);
		}

		private void RefreshUi(object _objs)
		{
			// The base time to full uses the unboosted rate; for example maxDur 1000, durability
			// 400 and ReWallDur 2 give 600 missing points and 300 seconds.
			int restoreDur = maxDur - (int)currentModel.CurrentDurable;
			orginNeedTime = (int)(restoreDur / currentModel.WallRefData.ReWallDur);
			ALUGUICommon.setLabelTxt(wnd.orginTime, TimeUtil.ConvertSecondsToStringByActivity(orginNeedTime, false));
			ALUGUICommon.setLabelTxt(wnd.realTime, TimeUtil.ConvertSecondsToStringByActivity((int)currentModel.RecoverTime, false));
			ALUGUICommon.setLabelTxt(wnd.progressTxt, StringUtil.StringBuild((int)currentModel.CurrentDurable, "/", maxDur));
			ALUGUICommon.setSliderScale(wnd.progressSilder, currentModel.CurrentDurable/maxDur);
			// Without the science entry the cost is not recalculated, and currentCostGold keeps
			// its previous value (0 before the first calculation).
			if (scienceItemModel!=null)
			{
				currentCostGold = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.WallHpPriceExchange, 
					scienceItemModel.RefData, currentModel.RecoverTime, false);
				ALUGUICommon.setLabelTxt(wnd.goldTxt, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), currentCostGold, false));
			}
			// The time and speed-up sections show only while recovering, and the maximum marker
			// shows only when recovery is over.
			ALUGUICommon.setGameObjEnable(wnd.timeGo, currentModel.IsRecover);
			ALUGUICommon.setGameObjEnable(wnd.speedGo, currentModel.IsRecover);
			ALUGUICommon.setGameObjEnable(wnd.maxGo, !currentModel.IsRecover);
		}


		/// <summary>
		/// Closing returns to the wall building window rather than just hiding.
		/// </summary>
		private void _onClickCloseBtn(GameObject _go)
		{
			hideWnd();
			SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.showWnd();
		}

		private void _onClickSpeedBtn(GameObject _go)
		{
			if (currentModel.IsRecover)
			{
				// The first callback reopens this window; the second does nothing.
				QuickSkipUi.OpenWallSpeedUpWin(currentModel, () =>
				{
					instance.showWnd();
				},()=>{});
			}

		}

		private void _onClickImmediatelyBtn(GameObject _go)
		{
			if (currentModel.IsRecover)
			{
				// Refreshes first so the cost checked below matches the current remaining
				// RecoverTime.
				RefreshUi(null);
				if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond)>=currentCostGold)
				{
					string confirmInfo = SLGLanguageSqlite.instance.getLanguage("BuildingUpgradeConfirm", currentCostGold);
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(confirmInfo, 
						() =>
						{
							// Sends the same request as the free button in WallSpeedUpInterface:
							// DiamondBlessing with item -1 and count 0.
							WCGGSClientListener.instance.sendMesByLog(Writer_019_CityWall.make_019_002_SpeedRestoreWall(currentModel.RefData.Id,
								SpeedRestoreType.DiamondBlessing,-1,0));
						});
				}
				else
				{
					// With too few diamonds, confirming opens the recharge gift bag list instead.
					string str =SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond");
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(str, 
						()=>
						{
							SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
						});
				}
			}
		}

		private void _refreshCallBack(object _objs)
		{
			RefreshUi(null);
		}


	}

	/// <summary>
	/// Supplies wall recovery data to the speed-up window and turns its button presses into wall
	/// speed-restore messages.
	/// </summary>
	public class WallSpeedUpInterface : _SpeedUpWndInterface
	{
		private WallBuidlingModel currentInfo;
		private System.Action closeWinAction;

		public WallSpeedUpInterface()
		{
			winType = SpeedWinType.WallRecoverSpeed;
			speedItemType = EnumSpeedUpType.General;
			// Uses general speed-up items and no price exchange type, unlike the window's own
			// cost, which uses WallHpPriceExchange.
			priceType = PriceExchangeType.None;
		}

		public void Init(WallBuidlingModel info ,System.Action _action)
		{
			currentInfo = info;
			closeWinAction = _action;
			targetLevel = -1;
			int allDur = (int) Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,
				info.WallRefData.WallDur);
			// Full recovery time from zero at the boosted rate; for example 1000 durability at 2
			// per second gives 500.
			totalTime = allDur/info.RealRecoverSpeed;
			titleName = SLGLanguageSqlite.instance.GetLanguage("WallSpeedUp");
			// upgradeTime holds the recovery time remaining, while totalTime is the time for a
			// full repair.
			upgradeTime = info.RecoverTime;
			targetName = SLGLanguageSqlite.instance.GetLanguage("WallSpeedUp");
		}

		public override global::Google.FlatBuffers.IFlatbufferObject GetRefData()
		{
			return currentInfo.RefData;
		}

		/// <summary>
		/// Returns 0 and logs in debug builds when Init has not set a wall model yet.
		/// </summary>
		public override float GetUpgradeTime()
		{
			if (null == currentInfo)
			{
				if (Debug.isDebugBuild)
				{
					Debug.LogError("没有_SpeedUpWndInterface当前对象");
				}
				return 0;
			}
            return currentInfo.RecoverTime;
		}

		public override void SpeedSuccessCallBack(object _objs)
		{

		}

		/// <summary>
		/// The close action runs at most once and is then cleared.
		/// </summary>
		public override void CloseWinCallBack()
		{
			if(null != closeWinAction)
			{
				closeWinAction();
				closeWinAction = null;
			}
		}

		/// <summary>
		/// Item use sends OneClick with the chosen item; this button sends a count of 1 and the
		/// multiple button sends num.
		/// </summary>
		public override void onClickDoneBtn(int itemId)
		{
			WCGGSClientListener.instance.sendMesByLog(Writer_019_CityWall.make_019_002_SpeedRestoreWall(
				currentInfo.RefData.Id,SpeedRestoreType.OneClick ,itemId, 1));
		}

		public override void onClickMultipleBtn(int itemId, int num)
		{
			WCGGSClientListener.instance.sendMesByLog(Writer_019_CityWall.make_019_002_SpeedRestoreWall(
				currentInfo.RefData.Id, SpeedRestoreType.OneClick, itemId, num));
		}

		/// <summary>
		/// Diamond speed-up sends item 0 and count 1, while the free button below sends -1 and 0.
		/// </summary>
		public override void onClickDiamondSpeedBtn()
		{
			WCGGSClientListener.instance.sendMesByLog(Writer_019_CityWall.make_019_002_SpeedRestoreWall(
				currentInfo.RefData.Id, SpeedRestoreType.DiamondBlessing,0, 1));
		}

		public override void onClickFreeBtn()
		{
			WCGGSClientListener.instance.sendMesByLog(Writer_019_CityWall.make_019_002_SpeedRestoreWall(
				currentInfo.RefData.Id, SpeedRestoreType.DiamondBlessing, -1, 0));
		}
	}
}

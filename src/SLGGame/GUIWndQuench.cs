/*
 * Runs the pay-to-extinguish-fire prompt. While shown, it counts down the remaining burn time
 * every second and shows the diamond price. It closes itself when the city fire update message
 * arrives. Confirming either offers a recharge when diamonds are short or sends the finish-fire
 * request. After the request the window stays open until the server's fire update hides it.
 */
using GarvaFen;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndQuench : SLGBasicUIWnd<GUIWndQuench, GUIMonoQuench>
	{
		//*******************protected variables********************
		public GUIWndQuench() : base(EALUIWndLayer.ADDITION){}
		protected override string _monoAssetPath {get {return GUIMonoQuench.assetPath;}}
		protected override string _monoObjName {get {return GUIMonoQuench.objName;}}
		protected override ALResourceCore _resourceCore {get {return SLGGameResModule.instance;}}
		protected override void _onWndInitDone()
		{
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }
		protected override void _onShowWnd()
		{
            // Fills the labels before the timer is registered, so the time is correct before the
            // first tick.
            RefershInfo();
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, UpdateTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, CityFireCallback);
        }

		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, UpdateTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, CityFireCallback);
        }

		protected override void _onReset()
		{

		}

		protected override void _onDiscard()
		{

		}

		private void OnClickSure(GameObject _go)
		{
		     // With too few diamonds, a confirm dialog is shown whose callback opens the recharge
		     // list, and no request is sent.
		     if(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < GeneralTable.Instance.FireExtinguishingNeedDiamonds)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance
                    .OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), () =>
                    {
                        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
                    });
                return;
            }
            
            
		    // The window is not closed here; CityFireCallback hides it once the fire update
		    // arrives.
		    WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_012_FinishCastleFire());
        
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void RefershInfo()
        {
            // Remaining seconds are FireEndTime minus the client's current time, truncated to int.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringRemain((int) TimeUtil.GetDeltaTimeInSeconds(Singleton<MainCityModel>.instance.FireEndTime, TimeUtil.GetCurrentTimeByClient())));
            ALUGUICommon.setLabelTxt(wnd.txtDes, SLGLanguageSqlite.instance.getLanguage("FireExtinguishingTime"));
            // The price label is built from both the owned diamond count and the required amount.
            ALUGUICommon.setLabelTxt(wnd.txtPrice,
                Singleton<ItemMgr>.instance.GetBasicNeedCount(
                    Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond)
                    , GeneralTable.Instance.FireExtinguishingNeedDiamonds));
        }

        private void UpdateTime(object _obj)
        {
            // Uses the same expression as RefershInfo; keep the two in step.
            ALUGUICommon.setLabelTxt(wnd.txtTime,TimeUtil.ConvertSecondsToStringRemain((int) TimeUtil.GetDeltaTimeInSeconds(Singleton<MainCityModel>.instance.FireEndTime, TimeUtil.GetCurrentTimeByClient())));
        }

        private void CityFireCallback(object _obj)
        {
            hideWnd();
        }
	}
}

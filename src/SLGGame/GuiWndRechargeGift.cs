/*
 * A NORMAL-layer window lists recharge gifts in a grid built in _onWndInitDone. Each show sends
 * server-info and gift-list requests. The gift list comes back later through RefreshData, which
 * caches it and pushes it into the grid. Hide, reset and discard are forwarded to the grid. The
 * visibility of clickGo follows RechargeGiftMgr.isShowClickGo and is updated on show and through
 * RefreshClickGo.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	[System.Obsolete("已经弃用,改用GuiWndRechargeGiftBagList")]
	public class GuiWndRechargeGift : SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>
	{
		public GuiWndRechargeGift() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get
			{
                return GuiMonoRechargeGift.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
                return GuiMonoRechargeGift.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}

		/// <summary>
		/// Cached so a reopened window shows the last received list at once while the new request
		/// is pending.
		/// </summary>
		List<GC2GS.GC2GS_GiftInfo> gifts;

        GuiWndRechargeGiftGrid rechargeGiftGird = null;

        protected override void _onDiscard()
		{
			if (rechargeGiftGird != null)
			{
				rechargeGiftGird.discard();
			}
            rechargeGiftGird = null;
        }

        protected override void _onHideWnd()
		{
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.hideWnd();
            }
        }

        protected override void _onReset()
		{
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.resetWnd();
            }
        }

        protected override void _onShowWnd()
		{
			// Requests are sent on every show, so the data is refetched each time the window
			// opens.
			WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_013_GetServerInfo ());
			WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_001_GiftInfoList ());

            // Both checks are needed: before the first reply gifts is null, and before init the
            // grid does not exist.
            if (gifts != null && rechargeGiftGird != null)
            {
                rechargeGiftGird.showWnd();
                rechargeGiftGird.InitData(gifts);
            }
            ALUGUICommon.setGameObjEnable(wnd.clickGo, Singleton<RechargeGiftMgr>.instance.isShowClickGo);
        }

		protected override void _onWndInitDone()
		{
			if (null == wnd)
				return;

            // The grid wraps the mono's grid object and exists only after init.
            rechargeGiftGird = new GuiWndRechargeGiftGrid(wnd.grid);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
		}

		private void OnClickCloseBtn(GameObject _go)
		{
			OnReturn();
		}

		public void RefreshData(List<GC2GS.GC2GS_GiftInfo> _gifts)
		{
			// Stored even when the grid is not built yet, so the next _onShowWnd can display it.
			gifts = _gifts;
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.showWnd();
                rechargeGiftGird.InitData(gifts);
            }
        }

        public void RefreshClickGo()
        {
            ALUGUICommon.setGameObjEnable(wnd.clickGo ,Singleton<RechargeGiftMgr>.instance.isShowClickGo);
        }
	}
}

/*
 * Shows a guild donation window with two tiers, read from GuildDonateTable keys 1 and 2, and sends
 * a donate request to the server when a tier is clicked and allowed. RefreshWnd fills the labels,
 * caches both costs and calls SetButtonState, which reads today's donation count into donateTimes.
 * The click handlers check donateTimes and then the cached cost before sending. While shown, the
 * window listens for daily-refresh and currency messages so labels and the gray state follow
 * changes. Gold is checked as item id 2 in ItemMgr, while diamonds are checked in CurrencyMgr.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIWndGuildDonate : SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>
	{
		/// <summary>
		/// Guild donations made today. Any value above zero blocks both tiers. It is written only
		/// in SetButtonState.
		/// </summary>
		private int donateTimes;
		/// <summary>
		/// Normal-tier cost, cached by RefreshWnd from the first cost entry of donate row 1. It
		/// stays zero until the window is first shown.
		/// </summary>
		private int costGold;
		private int costDiamond;

		public GUIWndGuildDonate()
			: base(EALUIWndLayer.ADDITION)
		{
		}

		public void OpenWnd()
		{
			showWnd();
		}

		protected override string _monoAssetPath => GUIMonoGuildDonate.assetPath;

		protected override string _monoObjName => GUIMonoGuildDonate.objName;

		protected override ALResourceCore _resourceCore => SLGGameResModule.instance;

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			ALUGUICommon.combineBtnClick(wnd.btnNormalDonate, OnClickNormalDonate);
			ALUGUICommon.combineBtnClick(wnd.btnAdvancedDonate, OnClickAdvancedDonate);
		}

		protected override void _onShowWnd()
		{
			// Refresh before any click can happen so that the costs and donateTimes are valid. The
			// null argument is ignored by RefreshWnd.
			RefreshWnd(null);
			// Each RegisterMsg here is paired with an UnregisterMsg in _onHideWnd. Adding one
			// without the other leaves a handler running while the window is hidden.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnButtonState);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshWnd);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshWnd);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshWnd);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnButtonState);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshWnd);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshWnd);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshWnd);
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		private void OnClickNormalDonate(GameObject _go)
		{
			// One donation per day covers both tiers. A count of 1 or more shows the limit tip and
			// sends nothing.
			if (donateTimes > 0)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildDonateLimit"));
				return;
			}
			// Compares the held count of item 2 with costGold. For example, holding 300 against a
			// cost of 500 opens the shortage dialog, and its confirm opens the resource bundle
			// window asking for 500.
			if (Singleton<ItemMgr>.instance.GetItemCount(2) < costGold)
			{
				Item currency = ItemTable.ItemsByKey(2);
				string outInfo = SLGLanguageSqlite.instance.getLanguage(currency.NameKey);
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfResource", outInfo, outInfo), delegate
				{
					SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(currency.ItemType, costGold);
				});
			}
			else
			{
				// Argument 1 selects the normal tier, matching table key 1.
				WCGGSClientListener.instance.sendMesByLog(GCWriter_010_054_GuildDonate.make_010_054_GuildDonate(1));
			}
		}

		private void OnClickAdvancedDonate(GameObject _go)
		{
			if (donateTimes > 0)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildDonateLimit"));
				return;
			}
			// Diamonds are read from CurrencyMgr, not ItemMgr as in the gold check. On a shortage,
			// the confirm leads to the recharge gift bag list.
			if (Singleton<CurrencyMgr>.instance.Diamond < costDiamond)
			{
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfDiamond"), delegate
				{
					SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
				});
			}
			else
			{
				// Argument 2 selects the advanced tier, matching table key 2.
				WCGGSClientListener.instance.sendMesByLog(GCWriter_010_054_GuildDonate.make_010_054_GuildDonate(2));
			}
		}

		private void SetButtonState()
		{
			// The buttons are only grayed. They still receive clicks, and the click handlers
			// reject those clicks through donateTimes.
			donateTimes = Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate);
			if (donateTimes > 0)
			{
				SLGGameCommonInfo.grayImage(wnd.btnNormalDonate.GetComponent<Image>());
				SLGGameCommonInfo.grayImage(wnd.btnAdvancedDonate.GetComponent<Image>());
			}
			else
			{
				SLGGameCommonInfo.disgrayImage(wnd.btnNormalDonate.GetComponent<Image>());
				SLGGameCommonInfo.disgrayImage(wnd.btnAdvancedDonate.GetComponent<Image>());
			}
		}

		private void OnButtonState(object _objs)
		{
			// The payload is cast to SlgMsgDailyRefresh, and refresh types other than GuildDonate
			// are ignored.
			SlgMsgDailyRefresh slgMsgDailyRefresh = (SlgMsgDailyRefresh)_objs;
			if (slgMsgDailyRefresh.type == DailyRefreshValueType.GuildDonate)
			{
				SetButtonState();
			}
		}

		/// <summary>
		/// Also used as the currency message handler, whose payload is ignored. Only the first
		/// reward and first cost entry of each row are read.
		/// </summary>
		private void RefreshWnd(object _obj)
		{
			GuildDonate normalDonate = GuildDonateTable.GuildDonatesByKey(1);
			ALUGUICommon.setLabelTxt(wnd.txtNormalGuildExp, normalDonate.GuildExp);
			ALUGUICommon.setLabelTxt(wnd.txtNormalProsperity, normalDonate.GuildLiveness);
			Text normalCurrencyText = wnd.txtNormalCurrency;
			StructRewardItemlList normalReward = normalDonate.DonateReward(0).Value;
			ALUGUICommon.setLabelTxt(normalCurrencyText, normalReward.ItemNum);
			ALUGUICommon.setLabelTxt(wnd.txtNormalDonate, normalDonate.GuildContribution);
			Text normalCostText = wnd.txtNormalCostGold;
			ItemMgr itemMgr = Singleton<ItemMgr>.instance;
			int goldItemType = 2;
			StructCostMaterialList normalCost = normalDonate.DonateCost(0).Value;
			// Cost labels come from ItemMgr with item type 2 for the normal tier and type 1 for
			// the advanced tier.
			ALUGUICommon.setLabelTxt(normalCostText, itemMgr.GetStringNeedItemCount(goldItemType, normalCost.ItemNum));
			GuildDonate advancedDonate = GuildDonateTable.GuildDonatesByKey(2);
			ALUGUICommon.setLabelTxt(wnd.txtAdvancedGuildExp, advancedDonate.GuildExp);
			ALUGUICommon.setLabelTxt(wnd.txtAdvancedProsperity, advancedDonate.GuildLiveness);
			Text advancedCurrencyText = wnd.txtAdvancedCurrency;
			StructRewardItemlList advancedReward = advancedDonate.DonateReward(0).Value;
			ALUGUICommon.setLabelTxt(advancedCurrencyText, advancedReward.ItemNum);
			ALUGUICommon.setLabelTxt(wnd.txtAdvancedDonate, advancedDonate.GuildContribution);
			Text advancedCostText = wnd.txtAdvancedCostGold;
			ItemMgr advancedItemMgr = Singleton<ItemMgr>.instance;
			int diamondItemType = 1;
			StructCostMaterialList advancedCost = advancedDonate.DonateCost(0).Value;
			ALUGUICommon.setLabelTxt(advancedCostText, advancedItemMgr.GetStringNeedItemCount(diamondItemType, advancedCost.ItemNum));
			// Costs are cached from the same table entries shown in the labels, so the click
			// checks compare against the displayed values.
			costGold = normalDonate.DonateCost(0).Value.ItemNum;
			costDiamond = advancedDonate.DonateCost(0).Value.ItemNum;
			SetButtonState();
		}
	}
}

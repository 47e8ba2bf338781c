/*
 * Drives one row of an item-use list: an item icon, a description, a price, and buy and use
 * buttons. One of the three refresh methods must run first to set the row's type, id and price,
 * and whether the id is an item ref id bought by one-key purchase (the ext flag) or a shop goods
 * id. Buy asks for confirmation after checking diamonds or the VIP march speed-up allowance, then
 * purchases. Use either accelerates the march held by GUIWndItemUse or sends an item-use message
 * for one unit. March speed-up rows read GUIWndItemUse.instance.MarchInfo and set its showConfirm
 * flag while a dialog is open.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndItemUseItem : _ATALBasicUISubWnd<GUIMonoItemUseItem>
	{
		GUIWndBackpackItem _m_wItem;

		GoodsInfo _m_vGoodsInfo;
		RefData.EnumItemType _m_vType;
		int _m_vPrice = 0;
		int _m_vItemID;
		/// <summary>
		/// True when _m_vItemID holds an item ref id rather than a goods id. It picks between
		/// OneKeyBuyGoods and BuyGoods.
		/// </summary>
		bool _m_vIsExt = false;

		public GUIWndItemUseItem(GUIMonoItemUseItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone(){
			if (null == wnd){
				return;
			}
			if (null != wnd.monoItem) {
				_m_wItem = new GUIWndBackpackItem (wnd.monoItem);
			}
			ALUGUICommon.combineBtnClick (wnd.btnBuy,OnClickBuy);
			ALUGUICommon.combineBtnClick (wnd.btnUse, OnClickUse);
		}

		protected override void _onShowWnd()
		{ 
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{ 
			if (null != _m_wItem) {
				_m_wItem.resetWnd ();
			}
		}

		protected override void _onDiscard()
		{
			if (null != _m_wItem) {
				_m_wItem.discard ();
				_m_wItem = null;
			}
		}

		void OnClickBuy(GameObject _go) {
			// Speed-up rows do nothing when GUIWndItemUse holds no march.
			if (_m_vType == RefData.EnumItemType.MarchSpeedUp) {
				if (GUIWndItemUse.instance.MarchInfo != null) {
                    // Raised while a confirm dialog is open. Each dialog button clears it again.
                    GUIWndItemUse.instance.showConfirm = true;
                    RefData.Vip v = RefData.VipTable.VipsByKey (CharacterMgr.instance.VipLevel);
					// Once the march's acceleration count reaches the allowance for the player's
					// VIP level, the dialog offers the VIP window instead of a purchase.
					if (v.VipMarchSpeedUpTimes <= GUIWndItemUse.instance.MarchInfo.acceleCount) {
						string str = SLGLanguageSqlite.instance.GetLanguage ("SpeedupMarchFail02");
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd (str, () => {
                            GUIWndItemUse.instance.showConfirm = false;
                            GUIWndVip.instance.showWnd ();
						}, 
                        () => {GUIWndItemUse.instance.showConfirm = false;},
                        true);
					} else {
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd (SLGLanguageSqlite.instance.getLanguage ("ConfirmDiamondCost",_m_vPrice), () => {
                            GUIWndItemUse.instance.showConfirm = false;
							// This callback is handed to ReqGoodsAction before the buy call. When
							// it runs, it re-reads MarchInfo and the team's status, and it
							// requests acceleration only for a team that is marching or heading
							// back to the city.
							ShopMgr.instance.ReqGoodsAction(() =>{
								if (GUIWndItemUse.instance.MarchInfo != null) {
									BattleTeamInfo btm = BattleTeamMgr.instance.GetBattleTeamInfo(GUIWndItemUse.instance.MarchInfo.teamId);
									if (btm.MarchingStatu == MarchingStatus.Marching || btm.MarchingStatu == MarchingStatus.BackCity) {
										WorldMapMgr.instance.RequestMarchAccelerate(GUIWndItemUse.instance.MarchInfo.teamId, MarchAccelerateCallBack);
									}
								}
							});
							// Ext rows hold an item ref id, bought through the goods that sells it.
							if (_m_vIsExt) {
								ShopMgr.instance.OneKeyBuyGoods(_m_vItemID, false);
							} else {
								ShopMgr.instance.BuyGoods (_m_vItemID, 1,false,true,false);
							}
						}, () => {GUIWndItemUse.instance.showConfirm = false;}, true);
					}
				}
			} else {
				// Other rows check the diamond balance before confirming. A shortfall offers the
				// recharge gift list instead.
				if (CurrencyMgr.instance.GetItemAllValue (RefData.EnumItemType.Diamond) < _m_vPrice) {
					GUIWndGeneralConfirm.instance.OpenShowInfoWnd (SLGLanguageSqlite.instance.getLanguage ("ConfirmLackOfDiamond"), () => {
						GuiWndRechargeGiftBagList.instance.showWnd();
					}, null, true);
				} else {
					GUIWndGeneralConfirm.instance.OpenShowInfoWnd (SLGLanguageSqlite.instance.getLanguage ("ConfirmDiamondCost",_m_vPrice), () => {
						if (_m_vIsExt) {
							ShopMgr.instance.OneKeyBuyGoods(_m_vItemID);
						} else {
							ShopMgr.instance.BuyGoods (_m_vItemID, 1,false,true,true);
						}
					}, null, true);
				}
			}
		}

		void OnClickUse(GameObject _go) {
			if (_m_vType == RefData.EnumItemType.MarchSpeedUp) {
				if (GUIWndItemUse.instance.MarchInfo != null) {
					// Uses the same VIP allowance check as buying, but without touching
					// showConfirm.
					MarchSpeedUp ();
				}
			} else {
				// Sends a use request for one unit of whatever id the last refresh stored.
				WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_m_vItemID, 1));
			}
		}

		void MarchSpeedUp() {
			RefData.Vip v = RefData.VipTable.VipsByKey (CharacterMgr.instance.VipLevel);
			if (v.VipMarchSpeedUpTimes <= GUIWndItemUse.instance.MarchInfo.acceleCount) {
				string str = SLGLanguageSqlite.instance.GetLanguage ("SpeedupMarchFail02");
				GUIWndGeneralConfirm.instance.OpenShowInfoWnd (str, () => {
					GUIWndVip.instance.showWnd ();
				}, null, true);
			} else {
				BattleTeamInfo btm = BattleTeamMgr.instance.GetBattleTeamInfo(GUIWndItemUse.instance.MarchInfo.teamId);
				if (btm.MarchingStatu == MarchingStatus.Marching || btm.MarchingStatu == MarchingStatus.BackCity) {
					WorldMapMgr.instance.RequestMarchAccelerate(GUIWndItemUse.instance.MarchInfo.teamId, MarchAccelerateCallBack);
				}
			}
		}

		void MarchAccelerateCallBack()
		{
			GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("MarchSpeedUpOk"));
		}

		/// <summary>
		/// This overload doesn't touch goNum or btnBuy, so a reused row keeps their state from its
		/// previous refresh.
		/// </summary>
		public void RefreshItem(ItemReward _info) {
			if (null != _m_wItem) {
				_m_wItem.SetItemData (_info, true, true,true);
			}
			ALUGUICommon.setLabelTxt (wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage (_info.itemRef.Des));
			ALUGUICommon.setLabelTxt (wnd.txtPrice, _info.itemRef.DiamondPrice);
			_m_vPrice = _info.itemRef.DiamondPrice;
			_m_vIsExt = true;
			// In this overload the stored id is the item ref id, bought through the one-key
			// purchase, and the price label and the stored price come from DiamondPrice.
			_m_vItemID = _info.refId;
			_m_vType = _info.itemRef.ItemType;
		}

		public void RefreshItem(GoodsInfo _info) {
			if (null != _m_wItem) {
				_m_wItem.SetItemData (_info, true, true);
			}
			_m_vIsExt = false;
			_m_vGoodsInfo = _info;
			_m_vType = _info.itemRef.ItemType;
			_m_vItemID = _info.goodsId;
			_m_vPrice = _info.GetCurrencyNum ();
			// The count is hidden for speed-up rows, whose buy button is always enabled.
			ALUGUICommon.setGameObjEnable (wnd.goNum, _m_vType != RefData.EnumItemType.MarchSpeedUp);
			ALUGUICommon.setLabelTxt (wnd.txtPrice, ItemMgr.instance.GetStringNeedItemCount(1, _m_vPrice));
			ALUGUICommon.setLabelTxt (wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage (_info.itemRef.Des));
			if (_m_vType == RefData.EnumItemType.MarchSpeedUp) {
				ALUGUICommon.setButtonEnable (wnd.btnBuy, true);
			} else {
				// Remaining purchases, floored at 0. A limit of 5 with 2 bought leaves 3. With 7
				// bought the result is 0, and buy is disabled.
				int cBLiTimes = Mathf.Max (0, _info.GetMaxLimitTimes () - _info.purchaseTimes);
				ALUGUICommon.setLabelTxt (wnd.txtNum, cBLiTimes);
				ALUGUICommon.setButtonEnable (wnd.btnBuy, cBLiTimes > 0);
			}
		}

		/// <summary>
		/// Row for an owned item, priced at the general table's full-energy price, with the count
		/// hidden and buy always enabled.
		/// </summary>
		public void RefreshExtItem(ItemInfo _info){
			if (null != _m_wItem) {
				_m_wItem.SetItemData (_info, true, true);
			}
			_m_vIsExt = true;
			_m_vType = _info.itemRef.ItemType;
			_m_vItemID = _info.itemRef.Id;
			_m_vPrice = RefData.GeneralTable.Instance.EnergyFullPrice;
			ALUGUICommon.setGameObjEnable (wnd.goNum, false);
			ALUGUICommon.setLabelTxt (wnd.txtPrice, ItemMgr.instance.GetStringNeedItemCount(1, _m_vPrice));
			ALUGUICommon.setLabelTxt (wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage (_info.itemRef.Des));
			ALUGUICommon.setButtonEnable (wnd.btnBuy, true);
		}
	}
}

/*
 * One row of the activity shop. SetData stores the goods record, its position and the coin id,
 * fills the item slot and currency icon, then calls SetItemDynamic to show the price, the
 * remaining purchases and the sold-out state. The buy button checks the coin count locally before
 * sending a request carrying the row index, and clicking the item opens a tooltip.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;

	public class GUIWndActivityShopItem : _ATALBasicUISubWnd<GUIMonoActivityShopItem>
	{
		private GUIWndBackpackItem wndItem;
		private WCGGuiWndSprite _m_wIcon;
		private RefData.FestivalShopDoc shopItemRef;
		/// <summary>
		/// Position in the goods list; it indexes ActivityMgr's buy counts and is the sole value in
		/// the buy request.
		/// </summary>
		private int index;
		private int coinRefId;

		public GUIWndActivityShopItem(GUIMonoActivityShopItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != base.wnd.monoItem)
			{
				this.wndItem = new GUIWndBackpackItem(base.wnd.monoItem);
				// Clicks on the item slot are routed to OnClickItem for tooltips.
				this.wndItem._m_dClickItemDelegate = new System.Action<GUIWndBackpackItem>(this.OnClickItem);
			}

			if (null != base.wnd.imgCurrency)
			{
				this._m_wIcon = new WCGGuiWndSprite(base.wnd.imgCurrency);
			}
			GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnBuy, new System.Action<GameObject>(this.OnClickBuy));
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (this._m_wIcon != null)
			{
				this._m_wIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (this._m_wIcon != null)
			{
				this._m_wIcon.discard();
			}
			this._m_wIcon = null;
		}

		private void OnClickBuy(GameObject _go)
		{
			// When the coin is short, a tip message is shown and nothing is sent.
			bool flag = Singleton<ItemMgr>.instance.IsEnough(this.coinRefId, this.shopItemRef.Price);
			if (!flag)
			{
				SLGBasicUIWnd<GUIWndTipMessage,GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ActivityShipCoinInsufficient"));
				return;
			}

			// The request carries only this row's index, not the goods id.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_028_021_ActicityFestivalShopBuy.make_028_021_ActicityFestivalShopBuy(this.index));
		}

		public void SetData(RefData.FestivalShopDoc _data, int _index, RefData.StructCommonResource? _iconStruct, int _coinRefId)
		{
			this.shopItemRef = _data;
			this.index = _index;
			this.coinRefId = _coinRefId;

			if (this.wndItem != null)
			{
				// Only the record's first Goods entry is displayed.
				this.wndItem.SetItemData(new ItemInfo(_data.Goods(0).Value.ItemId, _data.Goods(0).Value.ItemNum), true, true);
			}

			if (this._m_wIcon != null)
			{
				// _iconStruct.Value is read only when the currency sprite exists.
				this._m_wIcon.setTexture(_iconStruct.Value.MainId, _iconStruct.Value.SubId);
			}

			this.SetItemDynamic();
		}

		public void SetItemDynamic()
		{
			// Remaining is Times minus the count bought at this index. Example: Times 5 and 5
			// bought gives 0, so sold-out shows and the buy button hides; any non-zero result
			// keeps the button.
			int restTimes = this.shopItemRef.Times - Singleton<ActivityMgr>.instance.shopBuyTimesList[this.index];

			GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtNeedNum, Singleton<ItemMgr>.instance.GetStringNeedItemCount(this.coinRefId, this.shopItemRef.Price));
			GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtRemainNum, restTimes);
			GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.goSoldOut, restTimes == 0);
			GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.btnBuy, restTimes != 0);
		}

		private void OnClickItem(GUIWndBackpackItem _item)
		{
			// Hero-related item types get their tooltip by item id; every other type passes the
			// full item data.
			if (_item.ItemData.itemRef.ItemType == RefData.EnumItemType.Hero ||
				_item.ItemData.itemRef.ItemType == RefData.EnumItemType.HeroCard ||
				_item.ItemData.itemRef.ItemType == RefData.EnumItemType.HeroCardShard)
			{
				Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
			}
			else
			{
				Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
			}
		}
	}
}

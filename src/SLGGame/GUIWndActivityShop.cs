/*
 * Shows a festival activity shop window. OpenWnd stores the activity group and shows the window.
 * Each show then reloads the shop record picked by the activity manager's current shop id, paints
 * the background and currency icons, the coin count and the tip text, and rebuilds the goods rows
 * in the child container. While the window is visible it handles a per-second timer message, which
 * updates the countdown label, and a shop message, which refreshes the rows and the coin count.
 * Hiding removes both handlers; reset drops only the textures, while discard also releases the
 * sprite wrappers.
 */
namespace SLGGame
{
	using RefData;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class GUIWndActivityShop : SLGBasicUIWnd<GUIWndActivityShop, GUIMonoActivityShop>
	{
		private WCGGuiWndSprite _m_wIconBg;
		private WCGGuiWndSprite _m_wIconCurrency;
		private GUIWndActivityShopContainer _m_wGUIWndActivityShopContainer;

		/// <summary>
		/// Shop record looked up again in SetData on every show; SetItemList and RefreshItem read
		/// its coin id, so they depend on SetData having run first.
		/// </summary>
		private ActivityFestivalShopDoc refdata;
		/// <summary>
		/// Set only by OpenWnd; RefreshTime reads its notice, begin and end times without a null
		/// check.
		/// </summary>
		private ActivityGroup activityData;
		/// <summary>
		/// Reused buffer that is cleared and refilled on each SetItemList; the container keeps a
		/// reference to this same list, not a copy.
		/// </summary>
		private List<FestivalShopDoc> shopList;
		private DateTime serverTime;
		/// <summary>
		/// Seconds shown by the last countdown refresh, recomputed on every timer tick.
		/// </summary>
		private int seconds;

		/// <summary>
		/// The window lives on the ADDITION layer, and the goods buffer starts empty.
		/// </summary>
		public GUIWndActivityShop() : base(GarvaFen.EALUIWndLayer.ADDITION)
		{
			this.shopList = new List<FestivalShopDoc>();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoActivityShop.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoActivityShop.objName;
			}
		}

		protected override GarvaFen.ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}

		/// <summary>
		/// Each wrapper is created only when its mono reference exists, which is why later code
		/// null-checks them.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if (null != base.wnd.imgBg)
			{
				this._m_wIconBg = new WCGGuiWndSprite(base.wnd.imgBg);
			}
			if (null != base.wnd.imgCurrency)
			{
				this._m_wIconCurrency = new WCGGuiWndSprite(base.wnd.imgCurrency);
			}
			if (null != base.wnd.monoActivityShopContainer)
			{
				this._m_wGUIWndActivityShopContainer = new GUIWndActivityShopContainer(base.wnd.monoActivityShopContainer);
			}
			GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnClose, new Action<GameObject>(this.OnClickClose));
		}

		protected override void _onShowWnd()
		{
			// Data is loaded before the handlers are registered, so RefreshItem always finds
			// refdata set.
			this.SetData();
			SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.RefreshTime));
			SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_SHOP, new MsgCallBack(this.RefreshItem));
		}

		protected override void _onHideWnd()
		{
			// Removes the two handlers added in _onShowWnd, using the same message types and
			// methods.
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.RefreshTime));
			SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_SHOP, new MsgCallBack(this.RefreshItem));
		}

		/// <summary>
		/// Reset frees only the textures and keeps the wrappers, so a later show can set new
		/// textures on them.
		/// </summary>
		protected override void _onReset()
		{
			if (this._m_wIconBg != null)
			{
				this._m_wIconBg.discardTexture();
			}
			if (this._m_wIconCurrency != null)
			{
				this._m_wIconCurrency.discardTexture();
			}
		}

		/// <summary>
		/// Discard releases the wrappers fully and clears the fields, so the null checks elsewhere
		/// skip them afterwards.
		/// </summary>
		protected override void _onDiscard()
		{
			if (this._m_wIconBg != null)
			{
				this._m_wIconBg.discard();
			}
			if (this._m_wIconCurrency != null)
			{
				this._m_wIconCurrency.discard();
			}
			this._m_wIconBg = null;
			this._m_wIconCurrency = null;
		}

		private void OnClickClose(GameObject _go)
		{
			this.hideWnd();
		}

		public void OpenWnd(ActivityGroup _activityData)
		{
			this.activityData = _activityData;
			this.showWnd();
		}

		private void SetItemList()
		{
			if (this._m_wGUIWndActivityShopContainer != null)
			{
				this.shopList.Clear();
				// Goods keep the order of the record's GoodsId entries, and each position becomes
				// the purchase index that the row later sends.
				for (int i = 0; i < this.refdata.GoodsIdLength; i++)
				{
					FestivalShopDoc festivalShopDoc = FestivalShopDocTable.FestivalShopDocsByKey(this.refdata.GoodsId(i));
					this.shopList.Add(festivalShopDoc);
				}
				// The currency item's first icon is shared by every row as its price icon.
				Item item = ItemTable.ItemsByKey(this.refdata.CoinId);
				this._m_wGUIWndActivityShopContainer.SetItemList(this.shopList, item.Icon(0), this.refdata.CoinId);
			}
		}

		private void SetData()
		{
			// The record comes from ActivityMgr's activityShopRefId, not from activityData.
			this.refdata = ActivityFestivalShopDocTable.ActivityFestivalShopDocsByKey(Singleton<ActivityMgr>.instance.activityShopRefId);
			if (this._m_wIconBg != null)
			{
				this._m_wIconBg.setTexture(this.refdata.Background(0)
					.Value.MainId, this.refdata.Background(0).Value.SubId);
			}
			if (this._m_wIconCurrency != null)
			{
				Item item = ItemTable.ItemsByKey(this.refdata.CoinId);
				this._m_wIconCurrency.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
			}

			// The coin count shown is the player's current amount of the shop's coin item.
			GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtCoinNum, Singleton<ItemMgr>.instance.GetItemCount(this.refdata.CoinId));
			GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage(this.refdata.Explain));

			this.SetItemList();
		}

		private void RefreshTime(object _obj)
		{
			this.serverTime = TimeUtil.GetCurrentTimeByClient();

			// The strict comparisons matter: a time before noticeTime, or exactly at beginTime,
			// falls to the else branch and counts down to endTime instead.
			if (this.serverTime > this.activityData.noticeTime && this.serverTime < this.activityData.beginTime)
			{
				this.seconds = (int)TimeUtil.GetDeltaTimeInSeconds(this.activityData.beginTime, this.serverTime);
				GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtTime, SLGLanguageSqlite.instance.getLanguage("ActivityOpeningCD", TimeUtil.ConvertSecondsToStringByActivity(this.seconds, false)));
			}
			else
			{
				// A non-positive result switches the label to the end tip; otherwise it shows the
				// remaining time.
				this.seconds = (int)TimeUtil.GetDeltaTimeInSeconds(this.activityData.endTime, this.serverTime);
				if (this.seconds <= 0)
				{
					GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtTime, SLGLanguageSqlite.instance.GetLanguage("ActivityEndTips"));
				}
				else
				{
					GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtTime, SLGLanguageSqlite.instance.getLanguage("ActivityRemainingTime", TimeUtil.ConvertSecondsToStringByActivity(this.seconds, false)));
				}
			}
		}
	
		/// <summary>
		/// Runs on the shop message and updates only the per-row dynamic fields and the coin count;
		/// the goods list itself is not rebuilt.
		/// </summary>
		private void RefreshItem(object _obj)
		{
			if (this._m_wGUIWndActivityShopContainer != null)
			{
				this._m_wGUIWndActivityShopContainer.SetInfoChange();
			}
			GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtCoinNum, Singleton<ItemMgr>.instance.GetItemCount(this.refdata.CoinId));
		}
	}
}

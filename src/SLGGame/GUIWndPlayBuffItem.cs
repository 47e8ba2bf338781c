/*
 * Drives one buff row in the player buff panel. RefreshItem() loads the row's item by its
 * configured id and sets the count, price and buy/use buttons. It then shows either a per-second
 * countdown or a visit counter. Message handlers keep the row live: buff time and item-added
 * messages recompute the countdown, a per-second timer ticks it down, and a counter message
 * refreshes the visit buff. The timer and counter listeners are registered by the refresh and tick
 * code rather than on show, and hiding removes all four listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;
using static GarvaFen.ALUGUICommon;

namespace SLGGame
{
	public class GUIWndPlayBuffItem : _ATALBasicUISubWnd<GUIMonoPlayBuffItem>
	{
		/// <summary>
		/// Null until RefreshItem() succeeds. UseCheck blocks buy and use while it is null.
		/// </summary>
		private ItemInfo _m_vItemInfo;
		private int _m_vBuffType;
		/// <summary>
		/// Seconds left on the buff. ShowRemainTime decrements it locally between server-driven
		/// refreshes.
		/// </summary>
		private int _m_vRemainTime;
		/// <summary>
		/// Set when a protection buff has no timed remainder but the main city still holds a
		/// protection effect. Buttons are then grayed and UseCheck refuses.
		/// </summary>
		private bool _m_vBirthProtect;
		
		public GUIWndPlayBuffItem(GUIMonoPlayBuffItem _wnd)
			: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			combineBtnClick(wnd.btnBuy, OnClickBuy);
			combineBtnClick(wnd.btnUse, OnClickUse);
			combineBtnClick(wnd.btnView, OnClickView);
		}

		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_ADDTIME, UpdateBuffAddTime);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_ADDTIME, UpdateBuffAddTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_COUNT, UpdateCount);
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		/// <summary>
		/// Buys one unit and uses it at once, after a confirmation dialog. If the diamond balance
		/// is below DiamondPrice, the confirm instead leads to the recharge gift list.
		/// </summary>
		void OnClickBuy(GameObject _go)
		{
			if (!UseCheck())
			{
				return;
			}

			if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < _m_vItemInfo.itemRef.DiamondPrice)
			{
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfDiamond"), (() =>
				{
					SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
				}));
			}
			else
			{
				string _name = SLGLanguageSqlite.instance.getLanguage(_m_vItemInfo.itemRef.NameKey);
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("BuyAndUse", _m_vItemInfo.itemRef.DiamondPrice, _name), (() =>
				{
					Singleton<CharacterMgr>.instance.RequestItemBuyToUse(_m_vItemInfo.itemRef.Id, 1);
				}));
			}
		}

		/// <summary>
		/// Sends a use request for one unit and shows the success tip right after sending, without
		/// waiting for any reply.
		/// </summary>
		void OnClickUse(GameObject _go)
		{
			if (!UseCheck())
			{
				return;
			}

			WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_m_vItemInfo.itemRef.Id, 1));

			string _name = SLGLanguageSqlite.instance.getLanguage(_m_vItemInfo.itemRef.NameKey);
			SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("UseItemOk", _name));
		}

		void OnClickView(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndBattleShadowDetail, GUIMonoBattleShadowDetail>.instance.showWnd();
		}

		/// <summary>
		/// Only protection-type buffs get extra rules. In order, they are refused during birth
		/// protection, while a Protection_DontAttack buff has time left, or while the player's
		/// position is in a danger area. Each refusal shows its own tip.
		/// </summary>
		bool UseCheck()
		{
			if (_m_vItemInfo == null)
			{
				return false;
			}

			if (_m_vBuffType == (int)EnumPassiveEffectType.Protection)
			{
				if (_m_vBirthProtect)
				{
					SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BirthProtectTime"));
					return false;
				}
				else if (Singleton<CharacterMgr>.instance.GetBuffTime((int)EnumPassiveEffectType.Protection_DontAttack) > 0)
				{
					SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CantUseShield"));
					return false;
				}
				else if (Singleton<WorldMapMgr>.instance.IsDangerArea(Singleton<CharacterMgr>.instance.Pos))
				{
					SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("WCRestrictedAreasTip02"));
					return false;
				}
			}

			return true;
		}

		void ShowRemainTime(object _objs)
		{
			// Runs once per TimerInSecond message. For example, with 3 seconds left, the next
			// ticks show 2 and 1, then 0 clears the label and the handler removes itself.
			--_m_vRemainTime;
			setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0) ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
			if (_m_vRemainTime <= 0)
			{
				SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
			}
		}

		void UpdateCount(object _obj)
		{
			var msgValue = (SlgMsgInt)_obj;
			// Reacts only if this row is the visit buff and the counter message is for that same
			// counter type.
			if (_m_vBuffType == (int)EnumPassiveEffectType.WorldCityVisitBuff && msgValue.value == (int)CounterTypeEnum.WorldCityVisitBuff)
			{
				int _num = Singleton<CharacterMgr>.instance.GetCountNum(CounterTypeEnum.WorldCityVisitBuff);
				setLabelTxt(wnd.txtTime, (_num > 0) ? SLGLanguageSqlite.instance.getLanguage("VisitBuff_time", _num) : string.Empty);
			}
		}

		/// <summary>
		/// The message carries an item id. Only the row whose loaded item matches refreshes its
		/// time or visit count, and then its owned count and buttons.
		/// </summary>
		void UpdateBuffAddTime(object _objs)
		{
			int _id = ((SlgMsgInt)_objs).value;
			if (null != _m_vItemInfo && _id == _m_vItemInfo.itemRef.Id)
			{
				if (_m_vBuffType == (int)EnumPassiveEffectType.WorldCityVisitBuff)
				{
					int _num = Singleton<CharacterMgr>.instance.GetCountNum(CounterTypeEnum.WorldCityVisitBuff);
					setLabelTxt(wnd.txtTime, (_num > 0) ? SLGLanguageSqlite.instance.getLanguage("VisitBuff_time", _num) : string.Empty);
				}
				else
				{
					int beforeTime = _m_vRemainTime;
					_m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
					setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0) ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
					// The tick handler unregisters itself at zero. So a row whose old time was
					// zero or less has no running timer, and the timer is registered again only in
					// that case.
					if (beforeTime <= 0)
					{
						SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
					}
				}

				// Re-reads the owned count, since an add can change it. The buy button shows at
				// zero or below, and the use group shows when any are held.
				_m_vItemInfo.count = Singleton<ItemMgr>.instance.GetItemCount(_id);
				setGameObjEnable(wnd.btnBuy, _m_vItemInfo.count <= 0);
				setGameObjEnable(wnd.goUse, _m_vItemInfo.count > 0);
				setLabelTxt(wnd.txtHave, _m_vItemInfo.count);
			}
		}

		/// <summary>
		/// Matched on buff type rather than item id, so this also works for rows set up by
		/// RefreshItem(EnumPassiveEffectType), which load no item.
		/// </summary>
		void UpdateBuffTime(object _objs)
		{
			int _type = ((SlgMsgInt)_objs).value;
			if (_m_vBuffType == _type)
			{
				int beforeTime = _m_vRemainTime;
				_m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
				setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0) ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
				if (beforeTime <= 0)
				{
					SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
				}
			}
		}

		/// <summary>
		/// Grays or restores both button images together. It does nothing if the window or either
		/// button is missing.
		/// </summary>
		void RefreshBuyState(bool _show)
		{
			if (null == wnd || null == wnd.btnBuy || null == wnd.btnUse)
			{
				return;
			}

			var _img = wnd.btnBuy.GetComponent<Image>();
			if (null != _img)
			{
				if (_show)
				{
					SLGGameCommonInfo.disgrayImage(_img);
				}
				else
				{
					SLGGameCommonInfo.grayImage(_img);
				}
			}

			_img = wnd.btnUse.GetComponent<Image>();
			if (null != _img)
			{
				if (_show)
				{
					SLGGameCommonInfo.disgrayImage(_img);
				}
				else
				{
					SLGGameCommonInfo.grayImage(_img);
				}
			}
		}

		/// <summary>
		/// Sets up a row from a buff type alone. Only the type and countdown change; item info,
		/// count and buttons are left as they were.
		/// </summary>
		public void RefreshItem(EnumPassiveEffectType _type)
		{
			_m_vBuffType = (int)_type;
			_m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
			setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0) ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
			// Registering when time remains and unregistering otherwise leaves at most this row's
			// own countdown listener active after a re-refresh.
			if (_m_vRemainTime > 0)
			{
				SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
			}
			else
			{
				SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
			}
		}

		public void RefreshItem()
		{
			// The row's itemID must be a BuffEffect key. Otherwise an error is logged and the row
			// keeps its previous state.
			if (!BuffEffectTable.ContainsKey(wnd.itemID))
			{
				Debug.LogError("找不到Id为：" + wnd.itemID + " 的BuffEffect！");
				return;
			}

			_m_vItemInfo = new ItemInfo(wnd.itemID);
			var _effRef = BuffEffectTable.BuffEffectsByKey(wnd.itemID);
			// The buff type comes from the first PlayerBuff linked to the effect.
			var _buffRef = PlayerBuffTable.PlayerBuffsByKey(_effRef.PlayerBuff(0));
			setGameObjEnable(wnd.btnBuy, _m_vItemInfo.count <= 0);
			setGameObjEnable(wnd.goUse, _m_vItemInfo.count > 0);
			setLabelTxt(wnd.txtHave, _m_vItemInfo.count);
			setLabelTxt(wnd.txtPrice, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), _m_vItemInfo.itemRef.DiamondPrice, false));
			_m_vBuffType = (int)_buffRef.BuffType;
			_m_vBirthProtect = false;
			if (_m_vBuffType == (int)EnumPassiveEffectType.WorldCityVisitBuff)
			{
				int _num = Singleton<CharacterMgr>.instance.GetCountNum(CounterTypeEnum.WorldCityVisitBuff);
				setLabelTxt(wnd.txtTime, (_num > 0) ? SLGLanguageSqlite.instance.getLanguage("VisitBuff_time", _num) : string.Empty);
				// The visit buff shows a remaining count instead of a time, so it listens for
				// counter updates and not the per-second timer.
				SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_COUNT, UpdateCount);
			}
			else
			{
				_m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
				setLabelTxt(wnd.txtTime, (_m_vRemainTime > 0) ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
				if (_m_vRemainTime > 0)
				{
					SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
				}
				else
				{
					SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
					// With no timed protection left, an existing main city protection effect is
					// treated as birth protection.
					if (_buffRef.BuffType == EnumPassiveEffectType.Protection && Singleton<MainCityModel>.instance.ExistBuffByPassiveEffectType(EnumPassiveEffectType.Protection))
					{
						_m_vBirthProtect = true;
						RefreshBuyState(false);
					}
				}
			}
			// Buttons are restored on every refresh except in the birth protection case, so a row
			// grayed earlier becomes usable again.
			if (!_m_vBirthProtect)
			{
				RefreshBuyState(true);
			}
		}
	}
}

/*
 * Panel listing the player's active buffs, opened on the ADDITION layer. On init it wraps each
 * prefab row that exists in a GUIWndPlayBuffItem. The war fever row is kept apart because it is
 * refreshed from a fixed buff type, while all other rows refresh from their own item id. Showing
 * the panel refreshes and shows every row. Hide, reset and discard are passed on to each row.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public class GUIWndPlayerBuff : SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>
	{
		/// <summary>
		/// Optional. It stays null when the prefab has no itemBattleShadow.
		/// </summary>
		private GUIWndPlayBuffItem _m_wWarFever;
		/// <summary>
		/// Built only in _onWndInitDone, so other methods that loop over it depend on init having
		/// run. It is set to null on discard.
		/// </summary>
		private List<GUIWndPlayBuffItem> _m_wPlayerBuffList;

		public GUIWndPlayerBuff() : base(GarvaFen.EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPlayerBuff.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPlayerBuff.objName; }
		}

		protected override GarvaFen.ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}

			if (null != wnd.itemBattleShadow)
			{
				_m_wWarFever = new GUIWndPlayBuffItem(wnd.itemBattleShadow);
			}

			// The list order follows these checks. Rows whose prefab slot is null are skipped, so
			// the count can be anywhere from 0 to 11.
			_m_wPlayerBuffList = new List<GUIWndPlayBuffItem>();
			if (null != wnd.itemPeaceShield)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemPeaceShield));
			}
			if (null != wnd.itemFinalDmgBounus)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemFinalDmgBounus));
			}
			if (null != wnd.itemFinalDmgReduction)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemFinalDmgReduction));
			}
			if (null != wnd.itemCritValue)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemCritValue));
			}
			if (null != wnd.itemCritResistValue)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemCritResistValue));
			}
			if (null != wnd.itemMarchSpdAllBonusPer)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemMarchSpdAllBonusPer));
			}
			if (null != wnd.itemGoldProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemGoldProSpeed));
			}
			if (null != wnd.itemGrainProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemGrainProSpeed));
			}
			if (null != wnd.itemWoodProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemWoodProSpeed));
			}
			if (null != wnd.itemStoneProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemStoneProSpeed));
			}
			if (null != wnd.itemIronProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemIronProSpeed));
			}
			if (null != wnd.itemVisitProSpeed)
			{
				_m_wPlayerBuffList.Add(new GUIWndPlayBuffItem(wnd.itemVisitProSpeed));
			}

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			RefreshPlayerBuff();
		}

		protected override void _onHideWnd()
		{
			// Hiding each row also drops that row's message listeners, including its per-second
			// countdown.
			if (null != _m_wWarFever)
			{
				_m_wWarFever.hideWnd();
			}

			for (int i = 0; i < _m_wPlayerBuffList.Count; i++)
			{
				_m_wPlayerBuffList[i].hideWnd();
			}
		}

		protected override void _onReset()
		{
			if (null != _m_wWarFever)
			{
				_m_wWarFever.resetWnd();
			}

			if (null != _m_wPlayerBuffList)
			{
				for (int i = 0; i < _m_wPlayerBuffList.Count; i++)
				{
					_m_wPlayerBuffList[i].resetWnd();
				}
			}
		}

		protected override void _onDiscard()
		{
			if (null != _m_wWarFever)
			{
				_m_wWarFever.discard();
			}
			// Both references are cleared after discard so the rows are not reused.
			_m_wWarFever = null;

			if (null != _m_wPlayerBuffList)
			{
				for (int i = 0; i < _m_wPlayerBuffList.Count; i++)
				{
					_m_wPlayerBuffList[i].discard();
				}
			}
			_m_wPlayerBuffList = null;
		}

		void OnClickClose(UnityEngine.GameObject _go)
		{
			hideWnd();
		}

		void RefreshPlayerBuff()
		{
			if (null != _m_wWarFever)
			{
				// War fever has no item id path here. It is refreshed by buff type, which sets
				// only its countdown.
				_m_wWarFever.RefreshItem(SLGGame.RefData.EnumPassiveEffectType.WarFever);
				_m_wWarFever.showWnd();
			}

			for (int i = 0; i < _m_wPlayerBuffList.Count; i++)
			{
				// Each row is refreshed before it is shown, so its labels and buttons are already
				// set when it appears.
				_m_wPlayerBuffList[i].RefreshItem();
				_m_wPlayerBuffList[i].showWnd();
			}
		}
	}
}

/*
 * Drives one hero's row in a soldier-switch view. InitItemInfo records the hero, soldier type and
 * troop count, then fills the hero icon, the selectable soldier types for the hero's army kind,
 * and the star and free-soldier display. While OnShowSwitchSolider's registration is active,
 * selection-change messages for this hero move its troops from the old type to the new one through
 * the GUIWndTeamSwitchSolider singleton and refresh the row. GetActorSoldierInfo packs the current
 * hero, troop count and soldier type. Child wrappers are built in _onWndInitDone and released in
 * _onDiscard.
 */
namespace SLGGame
{
	using System;
	using System.Collections.Generic;
	using XLua;
	using GC2GS;
	using static HeroModule;
	using RefData;
	using UnityEngine.EventSystems;
	using GarvaFen;
	using UnityEngine;


	public class GUIWndSwitchSoliderItem : GarvaFen._ATALBasicUISubWnd<GUIMonoSwitchSoliderItem>
	{
		/// <summary>
		/// Reused by every GetActorSoldierInfo call, so each call returns this same object with its
		/// fields overwritten.
		/// </summary>
		private GC2GS_ActorSoldierInfo _m_ActorSoldierInfo;

		private int _m_HeroID;

		private int _m_CurTroop;

		private int _m_CurEquipID;

		/// <summary>
		/// Soldier type IDs for the hero's army kind, refilled through a ref argument in
		/// InitItemInfo; entry n feeds select item n.
		/// </summary>
		private List<int> _m_SoliderIDList;

		private GUIWndHeroIconItem _m_HeroItem;

		private List<GUIWndSoliderSelectItem> _m_SoliderSelectItemList;

		private List<GUIWndTeamSoliderAttribute> _m_SoliderAttributeList;

		public GUIWndSwitchSoliderItem(GUIMonoSwitchSoliderItem _wnd) : base(_wnd)
		{
		_m_ActorSoldierInfo = new GC2GS_ActorSoldierInfo();
		_m_SoliderIDList = new List<int>();
		_m_SoliderSelectItemList = new List<GUIWndSoliderSelectItem>();
		_m_SoliderAttributeList = new List<GUIWndTeamSoliderAttribute>();


			// Built at construction, unlike the list wrappers, which wait for _onWndInitDone.
			_m_HeroItem = new GUIWndHeroIconItem(this.wnd.heroIconItem);
		}

		protected override void _onWndInitDone()
		{
			this._m_SoliderSelectItemList.Clear();

			var _count = 0;

			for (_count = 0; _count < this.wnd.soliderSelectItemList.Count; _count++)
			{
				this._m_SoliderSelectItemList.Add(new GUIWndSoliderSelectItem(this.wnd.soliderSelectItemList[_count]));
			}

			// SetStarAndSoliderNum indexes these wrappers 0 to 3, so the mono needs at least four
			// attribute entries.
			for (_count = 0; _count < this.wnd.soliderAttributeList.Count; _count++)
			{
				this._m_SoliderAttributeList.Add(new GUIWndTeamSoliderAttribute(this.wnd.soliderAttributeList[_count]));
			}

		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onDiscard()
		{
			if (this._m_HeroItem != null)
			{
				this._m_HeroItem.discard();
				this._m_HeroItem = null;
			}

			var _count = 0;

			for (_count = 0; _count < this._m_SoliderSelectItemList.Count; _count++)
			{
				this._m_SoliderSelectItemList[_count].discard();
				this._m_SoliderSelectItemList[_count] = null;
			}

			this._m_SoliderSelectItemList.Clear();

			for (_count = 0; _count < this._m_SoliderAttributeList.Count; _count++)
			{
				this._m_SoliderAttributeList[_count].discard();
				this._m_SoliderAttributeList[_count] = null;
			}

			this._m_SoliderAttributeList.Clear();
		}

		protected override void _onReset()
		{
		}

		//显示回调
		public void OnShowSwitchSolider()
		{
			// The same handler is removed in OnHideSwitchSolider, so the two calls bracket the
			// period in which ShowSwitchSolider handles selection changes.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SOLIDERALLSELECTCHG, ShowSwitchSolider);
		}

		//隐藏回调
		public void OnHideSwitchSolider()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SOLIDERALLSELECTCHG, ShowSwitchSolider);
		}

		public GC2GS_ActorSoldierInfo GetActorSoldierInfo()
		{
			this._m_ActorSoldierInfo.setActorId(this._m_HeroID);
			this._m_ActorSoldierInfo.setQuanity(this._m_CurTroop);
			this._m_ActorSoldierInfo.setType(this._m_CurEquipID);

			return this._m_ActorSoldierInfo;

		}

		private void ShowSwitchSolider(object _objs)
		{
			// The payload is cast directly, so a message of another type throws
			// InvalidCastException. Messages without Lock set, for another hero, or naming the
			// type already equipped are ignored.
			SlgMsgSoliderSelectChg _resultMsg = (SlgMsgSoliderSelectChg)_objs;

			if (!_resultMsg.Lock)
			{
				return;
			}

			if (_resultMsg.HeroID == this._m_HeroID)
			{
				if (_resultMsg.SoliderID != this._m_CurEquipID)
				{
					int _updateTroops;

					// The hero's current troops are passed for the old type before the new type's
					// available count is read, and the amount taken for the new type is passed
					// negated.
					SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.SetTeamCanUseArm(this._m_CurEquipID, this._m_CurTroop);

					// The new troop count is the smaller of the hero's maximum and the new type's
					// available count; a hero with a maximum of 500 gets 300 when 300 are
					// available, and 500 when 800 are available.
					_updateTroops = (int)UnityEngine.Mathf.Min(BizHero.GetMaxTroops(this._m_HeroID),
		                          SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.GetTeamCanUseArm(_resultMsg.SoliderID));

					SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.SetTeamCanUseArm(_resultMsg.SoliderID, -_updateTroops);

		            _m_CurEquipID = _resultMsg.SoliderID;
		            _m_CurTroop = _updateTroops;

					SetStarAndSoliderNum(_resultMsg.SoliderID);

					// Every select item receives the new ID so their selected state follows the
					// change.
					for(var _count = 0;_count < this._m_SoliderSelectItemList.Count;_count++)
					{
						this._m_SoliderSelectItemList[_count].SelectChg(_resultMsg.SoliderID);
					}
				}

			}
		}

		private void SetStarAndSoliderNum(int _equipID)
		{
			// Stars come from the soldier doc row for _equipID; wrappers 0 to 3 show attack, HP,
			// physical defence and magic defence in that order.
			var _soliderDoc = SoliderDocTable.SoliderDocsByKey(_equipID);

			this._m_SoliderAttributeList[0].Initialize(EnumAttribute.soldierPhyAtk, _soliderDoc.AtkStar);
			this._m_SoliderAttributeList[1].Initialize(EnumAttribute.soldierHp, _soliderDoc.HpStar);
			this._m_SoliderAttributeList[2].Initialize(EnumAttribute.soldierPhyDef, _soliderDoc.PhyDefStar);
			this._m_SoliderAttributeList[3].Initialize(EnumAttribute.soldierMagDef, _soliderDoc.MagDefStar);

		    // Barracks-type soldiers read the ordinary barracks building and any other type reads
		    // the magic barracks; a null building passes the cast, and the free-count label is
		    // then left unchanged.
		    ArmyBuildingModel _model = _soliderDoc.BarracksType == EnumBarracksType.Barracks ?
		        (ArmyBuildingModel)CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks):
		            (ArmyBuildingModel) CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks);

		    if (_model != null)
		    {
		        var _ArmyNum = _model.GetCanUseArmyModel(_equipID);
		        ALUGUICommon.setLabelTxt(wnd.txtFreeArm, _ArmyNum.soliderNum);
		    }
		}

		public void InitItemInfo(int _heroID, int _equipID, int _troopNum)
		{
			_m_HeroID = _heroID;
			_m_CurEquipID = _equipID;
			_m_CurTroop = _troopNum;

			var _actorDoc = ActorTable.ActorsByKey(_heroID);
			var _hero = BizHero.GetDataHero(_heroID);

			_m_HeroItem.SetItemInfo(_hero);
			
			// Select items beyond the number of returned IDs keep whatever they showed before.
			TransitionUtil.GetHeroArmyKindtypeSoliderID(_actorDoc.ArmyKindtype, ref _m_SoliderIDList);

			for (var _count = 0; _count < this._m_SoliderSelectItemList.Count; _count++)
			{
				if (_count < this._m_SoliderIDList.Count)
				{
					this._m_SoliderSelectItemList[_count].InitInfo(_heroID, _equipID, this._m_SoliderIDList[_count],true);
				}

			}

			// Runs last so the stars and free count reflect the equipped type just stored.
			SetStarAndSoliderNum(_equipID);
		}
	}
}

/*
 * Runs the team allocation window. ShowWnd(teamID) caches the team's BattleTeamInfo, shows the
 * window, merges the team's and the reserve's usable soldier counts per army ID into
 * _m_TeamCanUseArmy through InitArmy, and fills one allocation item per hero slot. Buttons send
 * the per-hero troop choices to BattleTeamMgr, spread the merged counts across heroes locally,
 * toggle server-side auto supply, or open the soldier-switch window. While the window is shown,
 * troop-change messages lower the displayed weight and team-member changes reload everything
 * through RefreshHero; both subscriptions are added in _onShowWnd and removed in _onHideWnd.
 */
namespace SLGGame
{
	using System.Collections.Generic;
	using XLua;
	using GC2GS;
	using static HeroModule;
	using RefData;
	using UnityEngine.EventSystems;
	using GarvaFen;
	using UnityEngine;


	public class GUIWndTeamAllocate : SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>
	{
		/// <summary>
		/// Buffer reused for the request built in BtnAddSoldierOnClick.
		/// </summary>
		private List<global::GC2GS.GC2GS_ActorSoldierInfo> _m_AllotSoliderInfoList;

		private BattleTeamInfo _m_TeamInfo;

		private List<GUIWndTeamAllocateItem> _m_TeamAllocateItemList;

		/// <summary>
		/// Scratch list that holds a copy of the reserve's keys for CleanBackupsCanUseArm.
		/// </summary>
		private List<int> _m_TeampList;

		/// <summary>
		/// Reserve soldier counts per army ID, as returned by BattleTeamMgr in InitArmy.
		/// </summary>
		private Dictionary<int, int> _m_BackupsCanUseArmy;

		/// <summary>
		/// Soldier counts per army ID usable by this team: the team's own count plus the reserve's,
		/// reduced as troops are handed out.
		/// </summary>
		private Dictionary<int, int> _m_TeamCanUseArmy;

		private List<TeamHeroInfo> _heroID;

		private float _m_AllWeight;

		private float _m_AllPower;

		private int _m_TeamID;

		public GUIWndTeamAllocate() : base(GarvaFen.EALUIWndLayer.ADDITION)
		{
		_m_AllotSoliderInfoList = new List<global::GC2GS.GC2GS_ActorSoldierInfo>();
		_m_TeampList = new List<int>();
		_m_BackupsCanUseArmy = new Dictionary<int, int>();
		_m_TeamCanUseArmy = new Dictionary<int, int>();
		_heroID = new List<TeamHeroInfo>();
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoTeamAllocate.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoTeamAllocate.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}

		public void CleanBackupsCanUseArm()
		{
			this._m_TeampList.Clear();

			// Keys are copied first so the loop writes values without enumerating the dictionary
			// it changes; every reserve count ends at zero but the keys stay.
			this._m_TeampList.AddRange(this._m_BackupsCanUseArmy.Keys);

			var _count = 0;

			for (_count = 0; _count < this._m_TeampList.Count; _count++)
			{
				this._m_BackupsCanUseArmy[this._m_TeampList[_count]] = 0;
			}

		}


		/// <summary>
		/// Unknown army IDs read as 0, which the auto-add passes treat as nothing to hand out.
		/// </summary>
		public int GetTeamCanUseArm(int _armyID)
		{
			var _canUseArm = 0;

			if (this._m_TeamCanUseArmy.ContainsKey(_armyID))
			{
				_canUseArm = this._m_TeamCanUseArmy[_armyID];
			}

			return _canUseArm;
		}

		/// <summary>
		/// Subtracts _num from the usable count of an army ID already present; a negative _num adds
		/// to it, and absent IDs are ignored rather than added.
		/// </summary>
		public void SetTeamCanUseArm(int _armyID, int _num)
		{
			if (this._m_TeamCanUseArmy.ContainsKey(_armyID))
			{
				this._m_TeamCanUseArmy[_armyID] -= _num;
			}
		}

		public int GetBackupsCanUseArm(int _armyID)
		{
			var _backupsCanUseArm = 0;

			if (this._m_BackupsCanUseArmy.ContainsKey(_armyID))
			{
				_backupsCanUseArm = this._m_BackupsCanUseArmy[_armyID];
			}

			return _backupsCanUseArm;
		}

		/// <summary>
		/// Subtracts as SetTeamCanUseArm does, and ignores IDs not in the reserve.
		/// </summary>
		public void AddBackupsCanUseArm(int _armyID, int _num)
		{
			if (this._m_BackupsCanUseArmy.ContainsKey(_armyID))
			{
				this._m_BackupsCanUseArmy[_armyID] -= _num;
			}
		}

		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, UpdateTeamTroopChg);
			Singleton<BattleTeamMgr>.instance.onTeamMemberChg += RefreshHero;
			// Relies on the item list created in _onWndInitDone.
			for (int i = 0; i < _m_TeamAllocateItemList.Count; i++)
				_m_TeamAllocateItemList[i].showWnd();
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, UpdateTeamTroopChg);
			Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= RefreshHero;
			for (int i = 0; i < _m_TeamAllocateItemList.Count; i++)
				_m_TeamAllocateItemList[i].hideWnd();
		}

		private void UpdateTeamTroopChg(object _objs)
		{
			SlgMsgTeamTroopsChg _msgArgs = (SlgMsgTeamTroopsChg) _objs;

			// Weight falls by the message's value and is clamped at 0. For example, 120.7 minus 30
			// shows 90 after flooring, and 10 minus 25 shows 0.
			_m_AllWeight = UnityEngine.Mathf.Clamp(_m_AllWeight - _msgArgs.weightValue, 0, float.MaxValue);

			ALUGUICommon.setLabelTxt(wnd.txtWeight, UnityEngine.Mathf.FloorToInt(_m_AllWeight));
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			var _count = 0;

			for (_count = 0; _count < this._m_TeamAllocateItemList.Count; _count++)
			{
				this._m_TeamAllocateItemList[_count].discard();
				this._m_TeamAllocateItemList[_count] = null;
			}

			this._m_TeamAllocateItemList.Clear();
		}
		
		protected override void _onWndInitDone()
		{
			// With no mono nothing is built here, so the item list stays null.
			if (this.wnd == null)
			{
				return;
			}

			this._m_TeamAllocateItemList = new List<GUIWndTeamAllocateItem>();

			var _count = 0;

			for (_count = 0; _count < this.wnd.teamAllocateItemList.Count; _count++)
			{
				this._m_TeamAllocateItemList.Add(new GUIWndTeamAllocateItem(this.wnd.teamAllocateItemList[_count]));
			}

			ALUGUICommon.combineBtnClick(this.wnd.btnSwitchSolider, BtnSwitchSoliderOnClick);

			ALUGUICommon.combineBtnClick(this.wnd.btnAddSoldier, BtnAddSoldierOnClick);

			ALUGUICommon.combineBtnClick(this.wnd.btnAutoAddSoldier, BtnAutoAddSoldierOnClick);

			ALUGUICommon.combineBtnClick(this.wnd.btnClosed, BtnClosedOnClick);

			ALUGUICommon.combineBtnClick(this.wnd.btnQuery, BtnQueryOnClick);

			ALUGUICommon.combineBtnClick(this.wnd.btnAutoSupply, BtnAutoSupplyOnClick);

			
		}

		public void ShowWnd(int _teamID)
		{
			// The team info and its weight and power are cached before showWnd; the army pools,
			// buttons and labels are filled after it.
			_m_TeamID = _teamID;

			_m_TeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_TeamID);

			_m_AllWeight = _m_TeamInfo.TotalWeight;

			_m_AllPower = _m_TeamInfo.FightingPower;

			showWnd();

			InitArmy();

			// While the team has auto battle army set, the auto-add button is hidden and goMark is
			// shown.
			ALUGUICommon.setGameObjEnable(this.wnd.btnAutoAddSoldier, !_m_TeamInfo.IsAutoBattleArmy);

			ALUGUICommon.setLabelTxt(this.wnd.txtWeight, _m_AllWeight);

			ALUGUICommon.setLabelTxt(this.wnd.txtPower, _m_AllPower);

			ALUGUICommon.setGameObjEnable(this.wnd.goMark, this._m_TeamInfo.IsAutoBattleArmy);

			RefreshHeroList();
		}

		public void RefreshHeroList()
		{
			for (var _count = 0; _count < _m_TeamInfo.HeroList.Count; _count++)
			{
				// Slots are paired with heroes by index, so the mono needs at least as many items
				// as HeroList. Slots whose HeroID is 0 are hidden but still initialised.
				ALUGUICommon.setGameObjEnable(this.wnd.teamAllocateItemList[_count],_m_TeamInfo.HeroList[_count].HeroID !=0);
				_m_TeamAllocateItemList[_count].InitInfo(_m_TeamInfo,_m_TeamInfo.HeroList[_count].HeroID,_m_TeamInfo.HeroList[_count].ArmyType,
				_m_TeamInfo.HeroList[_count].ArmyQuanity);
			}
			
		}
		
		private void BtnSwitchSoliderOnClick(UnityEngine.GameObject _go)
		{
			hideWnd();
			SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.ShowWin(this._m_TeamID);
		}

		private void BtnAddSoldierOnClick(UnityEngine.GameObject _go)
		{
			_m_AllotSoliderInfoList.Clear();

			for(var _count = 0;_count < _m_TeamAllocateItemList.Count;_count++)
			{
				var _info = _m_TeamAllocateItemList[_count].GetActorSoldierInfo();

				// Only slots holding a hero go into the request. The list is rebuilt on each
				// click, and the request is sent with no completion callback before the window
				// hides.
				if (_info.getActorId() != 0)
				{
					_m_AllotSoliderInfoList.Add(_m_TeamAllocateItemList[_count].GetActorSoldierInfo());
				}
			}
			
			
			Singleton<BattleTeamMgr>.instance.RequestAutoSetActorSoldiers(this._m_TeamID,_m_AllotSoliderInfoList, null);
			
			hideWnd();


		}

		private void InitArmy()
		{
			_m_BackupsCanUseArmy.Clear();

			_m_TeamCanUseArmy.Clear();

			Singleton<BattleTeamMgr>.instance.GetALLBackupsCanUseArmy(ref _m_BackupsCanUseArmy);

			Singleton<BattleTeamMgr>.instance.GetTeamCanUseArmy(this._m_TeamID, ref _m_TeamCanUseArmy);

			// Reserve counts are added on top of the team's: team {5:100} and reserve {5:50, 7:20}
			// give {5:150, 7:20}.
			foreach (KeyValuePair<int, int> _currKV in _m_BackupsCanUseArmy)
			{
				if (_m_TeamCanUseArmy.ContainsKey(_currKV.Key))
				{
					_m_TeamCanUseArmy[_currKV.Key] += _currKV.Value;
				}
				else
				{
					_m_TeamCanUseArmy.Add(_currKV.Key, _currKV.Value);
				}
			}

		}

		private void BtnAutoAddSoldierOnClick(UnityEngine.GameObject _go)
		{
			// The weight field is zeroed and the pools are rebuilt from BattleTeamMgr before any
			// troops are handed out.
			_m_AllWeight = 0;

			InitArmy();

			// The first pass gives one troop to each hero whose soldier type still has stock, so
			// heroes later in the list are not left empty by earlier ones.
			for (var _count = 0; _count < _m_TeamInfo.HeroList.Count; _count++)
			{
				if (_m_TeamInfo.HeroList[_count].HeroID == 0)
				{
					continue;
				}

				var _soliderID = _m_TeamAllocateItemList[_count].GetSoldierID();

				var _useArmy = GetTeamCanUseArm(_soliderID);

				if (_useArmy == 0)
				{
					continue;
				}

				SetTeamCanUseArm(_soliderID,1);

				_m_TeamAllocateItemList[_count].SetSoliderVale(1);
			}

			for (var _count = 0; _count < _m_TeamInfo.HeroList.Count; _count++)
			{
				if (_m_TeamInfo.HeroList[_count].HeroID == 0)
				{
					continue;
				}

				var _soliderID = _m_TeamAllocateItemList[_count].GetSoldierID();

				var _useArmy = GetTeamCanUseArm(_soliderID);

				if (_useArmy == 0)
				{
					continue;
				}

				// The second pass tops each hero up to the smaller of its maximum and the
				// remaining stock plus its current troops, then subtracts only the added amount.
				// With a maximum of 500, stock of 300 and 1 current troop, the hero gets 301 and
				// the stock drops to 0, so a later hero of that type keeps its single troop.
				var _heroMaxTroop = BizHero.GetMaxTroops(_m_TeamInfo.HeroList[_count].HeroID);

				var _teamTroop = _m_TeamAllocateItemList[_count].GetTroop();

				var _soliderValue = UnityEngine.Mathf.Min((int)_heroMaxTroop, _useArmy + _teamTroop);
				
				_m_TeamAllocateItemList[_count].SetSoliderVale(_soliderValue);
				
				SetTeamCanUseArm(_soliderID, _soliderValue - _teamTroop);
			}

			// Zeroes the reserve counts once the pools have been handed out.
			CleanBackupsCanUseArm();
		}

		private void BtnClosedOnClick(UnityEngine.GameObject _go)
		{
			hideWnd();
		}

		private void BtnQueryOnClick(UnityEngine.GameObject _go)
		{
			// Unlike BtnSwitchSoliderOnClick, this keeps the allocation window open and passes the
			// team info's index.
			SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>.instance.ShowWin(this._m_TeamInfo.index);
		}

        private void BtnAutoSupplyOnClick(UnityEngine.GameObject _go)
        {
            // The checks run in order: an ordinary barracks that is an ArmyBuildingModel, at least
            // one hero in the team, and a free marching state. The first check that fails shows
            // its tip and stops the handler.
            var _barracks =
                CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;

            if (_barracks == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage,GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TeamAllocateNoSBarracksTip"));

                return;
            }

            if (_m_TeamInfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                     SLGLanguageSqlite.instance.getLanguage("PutHeroes"));

                return;
            }

            if (!_m_TeamInfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage,GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_TeamInfo.GetMarchingStatusTip()));

                return;
            }

            // The second argument is the opposite of goMark's current state, and the callback
            // flips goMark, so the mark follows the requested auto-supply setting.
            Singleton<BattleTeamMgr>.instance.RequestTeamAutoAllocation(this._m_TeamInfo.index, !this.wnd.goMark.activeSelf, this.BtnSupplyCompleteCallBack);
        }

        private void BtnSupplyCompleteCallBack()
        {
            ALUGUICommon.setGameObjEnable(this.wnd.goMark, !this.wnd.goMark.activeSelf);
        }

        //队伍中英雄列表改变时 刷新士兵列表及数据
        private void RefreshHero(int _teamID = 0)
		{
			// Reloads the stored team's info and repeats ShowWnd's refresh, without calling
			// showWnd or touching goMark.
			_m_TeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(this._m_TeamID);

			_m_AllWeight = _m_TeamInfo.TotalWeight;

			_m_AllPower = _m_TeamInfo.FightingPower;

			InitArmy();

			ALUGUICommon.setGameObjEnable(this.wnd.btnAutoAddSoldier, !_m_TeamInfo.IsAutoBattleArmy);

			ALUGUICommon.setLabelTxt(this.wnd.txtWeight, _m_AllWeight);

			ALUGUICommon.setLabelTxt(this.wnd.txtPower, _m_AllPower);

			RefreshHeroList();
		}
    }
}

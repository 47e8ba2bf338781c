/*
 * Lets the player change the soldier allocation of one battle team. ShowWin stores the team ID,
 * builds a pool of usable soldiers per army ID from the team's and the backups' counts, shows the
 * window and binds one item view per hero slot. The public getter and adder expose that pool.
 * Confirming sends the chosen soldier infos to BattleTeamMgr and, like closing, returns to the
 * team allocation window for the same team.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndTeamSwitchSolider : SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>
	{
		private List<GUIWndSwitchSoliderItem> _m_SwitchSoliderItemList;
		private Dictionary<int, int> _m_TeamCanUseArmy;
		private Dictionary<int, int> _m_BackupsCanUseArmy;
		private List<GC2GS_ActorSoldierInfo> _m_AllotSoliderInfoList;
		private int _m_TeamID;
	
		public GUIWndTeamSwitchSolider():base(EALUIWndLayer.ADDITION)
		{
			_m_SwitchSoliderItemList = new List<GUIWndSwitchSoliderItem>();
			_m_TeamCanUseArmy = new Dictionary<int, int>();
			_m_BackupsCanUseArmy = new Dictionary<int, int>();
			_m_AllotSoliderInfoList = new List<GC2GS_ActorSoldierInfo>();
		}

		protected override string _monoAssetPath{ get { return GUIMonoTeamSwitchSolider.assetPath; } }
		protected override string _monoObjName{ get { return GUIMonoTeamSwitchSolider.objName; } }
		
		protected override ALResourceCore _resourceCore{ get { return SLGGameResModule.instance; } }

		/// <summary>
		/// Merges backup counts into the team's counts by army ID: team {5:100} and backups {5:50,
		/// 7:30} give {5:150, 7:30}. Both maps are cleared first so that repeated openings don't
		/// pile up counts.
		/// </summary>
		private void InitArmy()
		{
			_m_BackupsCanUseArmy.Clear();
			_m_TeamCanUseArmy.Clear();
			
			Singleton<BattleTeamMgr>.instance.GetALLBackupsCanUseArmy(ref _m_BackupsCanUseArmy);
			Singleton<BattleTeamMgr>.instance.GetTeamCanUseArmy(_m_TeamID, ref _m_TeamCanUseArmy);
			 
			foreach (var item in _m_BackupsCanUseArmy)
			{
				if (_m_TeamCanUseArmy.ContainsKey(item.Key))
				{
					_m_TeamCanUseArmy[item.Key] += item.Value;
				}
				else
				{
					_m_TeamCanUseArmy.Add(item.Key, item.Value);
				}
			}
		}

		/// <summary>
		/// Returns 0 for army IDs that are not in the pool.
		/// </summary>
		public int GetTeamCanUseArm(int _armyID)
		{
			var armyCount = 0;
			if (_m_TeamCanUseArmy.ContainsKey(_armyID))
			{
				armyCount = _m_TeamCanUseArmy[_armyID];
			}
			return armyCount;
		}

		/// <summary>
		/// Adds _num to the current count rather than replacing it, so a negative value takes
		/// soldiers out; IDs not already in the pool are ignored.
		/// </summary>
		public void SetTeamCanUseArm(int _armyID, int _num)
		{
			if (_m_TeamCanUseArmy.ContainsKey(_armyID))
			{
				_m_TeamCanUseArmy[_armyID] += _num;
			}
		}
		
		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSwitchSolide, BtnSwitchSolideOnClick);
			_m_SwitchSoliderItemList.Clear();
			// Builds one wrapper per slot in the same order, so index i means the same slot in
			// both lists; the show and hide hooks rely on this.
			for (int i = 0; i < wnd.SwitchSoliderItemList.Count; i++)
			{
				_m_SwitchSoliderItemList.Add(new GUIWndSwitchSoliderItem(wnd.SwitchSoliderItemList[i]));
			}
		}

		protected override void _onShowWnd()
		{
			for (int i = 0; i < wnd.SwitchSoliderItemList.Count; i++)
			{
				_m_SwitchSoliderItemList[i].OnShowSwitchSolider();
			}
		}

		protected override void _onHideWnd()
		{
			for (int i = 0; i < wnd.SwitchSoliderItemList.Count; i++)
			{
				_m_SwitchSoliderItemList[i].OnHideSwitchSolider();
			}
		}

		protected override void _onReset() 
		{

		}

		protected override void _onDiscard()
		{
			for (int i = 0; i < _m_SwitchSoliderItemList.Count; i++)
			{
				_m_SwitchSoliderItemList[i].OnHideSwitchSolider();
				_m_SwitchSoliderItemList[i].discard();
				_m_SwitchSoliderItemList[i] = null;
			}
			_m_SwitchSoliderItemList.Clear();
		}

		public void ShowWin(int _teamID)
		{
			_m_TeamID = _teamID;
			
			// The pool is filled before showWnd so that it is ready when the show hooks run.
			InitArmy();
			showWnd();
			var teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
			for (int i = 0; i < teamInfo.HeroList.Count; i++)
			{
				// Hero slot i drives item i, so the hero list must not be longer than the item
				// list. A HeroID of 0 marks an empty slot, and its item is hidden.
				if (teamInfo.HeroList[i].HeroID != 0)
				{
					ALUGUICommon.setGameObjEnable(wnd.SwitchSoliderItemList[i], true);
					_m_SwitchSoliderItemList[i].InitItemInfo(teamInfo.HeroList[i].HeroID, teamInfo.HeroList[i].ArmyType, teamInfo.HeroList[i].ArmyQuanity);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.SwitchSoliderItemList[i], false);
				}
			}
		}


		private void BtnClosedOnClick(GameObject _go)
		{
			hideWnd();
			GUIWndTeamAllocate.instance.ShowWnd(_m_TeamID);
		}

		private void BtnSwitchSolideOnClick(GameObject _go)
		{
			_m_AllotSoliderInfoList.Clear();
			for (int i = 0; i < _m_SwitchSoliderItemList.Count; i++)
			{
				var soliderInfo = _m_SwitchSoliderItemList[i].GetActorSoldierInfo();
				// Slots with an actor ID of 0 are left out of the request.
				if (soliderInfo.getActorId() != 0)
				{
					_m_AllotSoliderInfoList.Add(_m_SwitchSoliderItemList[i].GetActorSoldierInfo());
				}
			}

			Singleton<BattleTeamMgr>.instance.RequestAutoSetActorSoldiers(_m_TeamID,
				_m_AllotSoliderInfoList, SwitchSolideOnClickCallBack);
		}

		private void SwitchSolideOnClickCallBack()
		{
			hideWnd();
			GUIWndTeamAllocate.instance.ShowWnd(_m_TeamID);
		}
		
		
	}
}

/*
 * Shows an arena battle statistics panel that compares the player's heroes with one or more enemy
 * waves. ShowWin stores the hero lists and sets the names and the result. It then calls
 * RefreshHeroInfo, which folds each team into a shared dictionary of per-statistic maxima. Each
 * hero, together with that dictionary, goes to a row wrapper that scales its bars against those
 * maxima. The left and right buttons step through the waves and redraw, while the simple and
 * specific buttons only switch which view each visible row shows. Row wrappers are built in
 * _onWndInitDone, one per slot, and ShowWin calls showWnd before any row is filled.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGBattle;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndArenaDetails : SLGBasicUIWnd<GUIWndArenaDetails, GUIMonoArenaDetails>
	{
		/// <summary>
		/// Keyed 0 to 8 by statistic. Each value is the largest figure seen for that statistic and
		/// serves as the denominator for every row's bar fill.
		/// </summary>
		private Dictionary<int, int> _statisticsList;
		private List<GUIWndArenaHeroDetailsItem> _m_MyHeroDetailsItemList;
		private List<GUIWndArenaHeroDetailsItem> _m_EnemyHeroDetailsItemList;
		/// <summary>
		/// Holds one hero list per enemy wave, and _m_TabIndex selects the wave that is drawn.
		/// </summary>
		private List<List<HeroServerData>> _m_EnemyListServerData;
		private List<HeroServerData> _m_MyListServerData;
		/// <summary>
		/// Index into _m_EnemyListServerData. The arrow buttons keep it between 0 and Count - 1.
		/// </summary>
		private int _m_TabIndex;
		/// <summary>
		/// Passed to every row on redraw so that changing waves keeps the view the user chose.
		/// </summary>
		private bool _isSpecific;
		
		#region wnd virtual function
		protected override string _monoAssetPath { get { return GUIMonoArenaDetails.assetPath; } }

		protected override string _monoObjName { get { return GUIMonoArenaDetails.objName; } }

		protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
		#endregion

		public GUIWndArenaDetails() : base(EALUIWndLayer.ADDITION)
		{
			_m_MyHeroDetailsItemList = new List<GUIWndArenaHeroDetailsItem>();
			_m_EnemyHeroDetailsItemList = new List<GUIWndArenaHeroDetailsItem>();
			_m_EnemyListServerData = new List<List<HeroServerData>>();
		}
		
		#region phase virtual function
		protected override void _onWndInitDone()
		{
			if (_statisticsList == null)
			{
				_statisticsList = new Dictionary<int, int>();
				// Seeds a zero for each index below the name count of BRIDAVEXLanguage. The item
				// window reads keys 0 to 8 directly, so this range must reach 8.
				for (int i = 0; i < System.Enum.GetNames(typeof(BRIDAVEXLanguage)).Length; i++)
				{
					_statisticsList.Add(i, 0);
				}
			}
			// Builds one wrapper per UI slot, in slot order. RefreshHeroInfo relies on wrapper i
			// and UI slot i being the same row.
			for (int ii = 0; ii < wnd.MyArenaHeroDetailsItem.Count; ii++)
			{
				_m_MyHeroDetailsItemList.Add(new GUIWndArenaHeroDetailsItem(wnd.MyArenaHeroDetailsItem[ii]));
			}

			for (int ii = 0; ii < wnd.EnemyArenaHeroDetailsItem.Count; ii++)
			{
				_m_EnemyHeroDetailsItemList.Add(new GUIWndArenaHeroDetailsItem(wnd.EnemyArenaHeroDetailsItem[ii]));
			}

			ALUGUICommon.combineBtnClick(wnd.btnLeft, BtnLeftOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnRight, BtnRightOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSimpleData, BtnSimpleOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSpecificData, BtnSpecificOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
		}

		protected override void _onShowWnd()
		{

		}

		protected override void _onHideWnd()
		{

		}

		protected override void _onReset()
		{

		}

		protected override void _onDiscard()
		{
			// Init appends to these lists, so clearing them here keeps a later init from adding a
			// second set of wrappers over the same slots.
			_m_EnemyHeroDetailsItemList.Clear();
			_m_MyHeroDetailsItemList.Clear();
		}
		#endregion

		public void ShowWin(bool _isWin, string _enemyName, 
		                    List<HeroServerData> _enemyList, List<HeroServerData> _myList, bool _IsAttacker = true, List<List<HeroServerData> > _multiEnemyList = null)
		{
			// Every showing starts at the first wave in the simple view.
			_m_TabIndex = 0;
			_isSpecific = false;
			if (_multiEnemyList == null)
			{
				// With a single wave, the existing outer list is emptied and reused, so tab index
				// 0 always exists.
				_m_EnemyListServerData.Clear();
				_m_EnemyListServerData.Add(_enemyList);
			}
			else
			{
				// The caller's list is copied, so later showings leave it untouched.
				_m_EnemyListServerData = new List<List<HeroServerData>>(_multiEnemyList);
			}
			// Keeps the caller's list itself, not a copy.
			_m_MyListServerData = _myList;
			showWnd();
			
			// When the player defended, the names swap sides, so the "my" labels show the enemy's
			// name.
			var _playerName = _IsAttacker ? CharacterMgr.instance.PlayerName : _enemyName;
			var _enemyPlayerName = !_IsAttacker ? CharacterMgr.instance.PlayerName : _enemyName;
			
			// The result is flipped along with the names. For example, a defender who won (_isWin
			// true, _IsAttacker false) passes false, so the enemy-side label shows "ArenaLost".
			_isWin = !_IsAttacker ? !_isWin : _isWin;
			
			// RefreshHeroInfo runs before WaveChg, and both read the tab index just reset above.
			InitializePlayerInfo(_isWin, _playerName, _enemyPlayerName);
			RefreshHeroInfo();
			WaveChg();
		} 

		void WaveChg()
		{
			// With 3 waves at index 2, right is hidden, left is shown, and the label gets 3. With
			// one wave, both arrows and the label are hidden.
			ALUGUICommon.setGameObjEnable(wnd.btnRight, _m_EnemyListServerData.Count > 1 && !(_m_TabIndex == _m_EnemyListServerData.Count - 1));
			ALUGUICommon.setGameObjEnable(wnd.btnLeft, _m_EnemyListServerData.Count > 1 && _m_TabIndex != 0);
			ALUGUICommon.setGameObjEnable(wnd.txtWaveNumber, _m_EnemyListServerData.Count > 1);
			if (_m_EnemyListServerData.Count > 1)
				ALUGUICommon.setLabelTxt(wnd.txtWaveNumber, SLGLanguageSqlite.instance.getLanguage("CombatStatisticsIndex", _m_TabIndex + 1));
		}
		
		void InitializePlayerInfo(bool _isWin, string _attackerName, string _defendName)
		{
			ALUGUICommon.setLabelTxt(wnd.txtEnemyPlayerName, _defendName);
			ALUGUICommon.setLabelTxt(wnd.txtMyPlayerName, _attackerName);

			// Only one result label is enabled, and only that one has its text set below.
			ALUGUICommon.setGameObjEnable(wnd.txtMyResult, _isWin);
			ALUGUICommon.setGameObjEnable(wnd.txtEnemyResult, !_isWin);
	
			if (_isWin)
			{
				ALUGUICommon.setLabelTxt(wnd.txtMyResult, SLGLanguageSqlite.instance.GetLanguage("ArenaWin"));
			}
			else
			{
				ALUGUICommon.setLabelTxt(wnd.txtEnemyResult, SLGLanguageSqlite.instance.GetLanguage("ArenaLost"));
			}
		}
		
		/// <summary>
		/// Raises each statistic's entry in _statisticsList to the team's highest value. Keys 0, 2,
		/// 3, 4, 6 and 7 take a field directly, while keys 1, 5 and 8 take differences of two
		/// fields.
		/// </summary>
		private void GetMaxVale(List<HeroServerData> _teamInfo)
		{
			int ExportDamage = 0;
			int ExportDamageNormal = 1;
			int ExportDamageSkill = 2;
			
			int HealShield = 3;
			int Cure = 4;
			int Shield = 5;
			
			int Damage = 6;
			int Magic = 7;
			int Physics = 8;
			
			// Values are only ever raised here, so each entry is the maximum over every list
			// passed in since the dictionary was created. Switching waves or showing again does
			// not lower them.
			for (int i = 0; i < _teamInfo.Count; i++)
			{
				if (_statisticsList.ContainsKey(ExportDamage) && _teamInfo[i].ExportDamage > _statisticsList[ExportDamage])
				{
					_statisticsList [ExportDamage] = _teamInfo [i].ExportDamage;
				}
				if (_statisticsList.ContainsKey(ExportDamageNormal))
				{
					// Derived figure, for example ExportDamage 500 minus SkillExportDamage 200
					// gives 300 for key 1.
					int tempNormal = _teamInfo[i].ExportDamage - _teamInfo[i].SkillExportDamage;
					if (tempNormal > _statisticsList[ExportDamageNormal])
					{
						_statisticsList[ExportDamageNormal] = tempNormal;
					}
				}
				if (_statisticsList.ContainsKey(ExportDamageSkill) && _teamInfo[i].SkillExportDamage > _statisticsList[ExportDamageSkill])
				{
					_statisticsList [ExportDamageSkill] = _teamInfo [i].SkillExportDamage;
				}

				if (_statisticsList.ContainsKey(HealShield) && _teamInfo[i].TotalHealShield > _statisticsList[HealShield])
				{
					_statisticsList[HealShield] = _teamInfo[i].TotalHealShield;
				}
				
				if (_statisticsList.ContainsKey(Cure) && _teamInfo[i].TotalHeal > _statisticsList[Cure])
				{
					_statisticsList[Cure] = _teamInfo[i].TotalHeal;
				}

				if (_statisticsList.ContainsKey(Shield))
				{
					int tempShield = _teamInfo[i].TotalHealShield - _teamInfo[i].TotalHeal;
					if (tempShield > _statisticsList[Shield])
					{
						_statisticsList[Shield] = tempShield;
					}
				}

				if (_statisticsList.ContainsKey(Damage) && _teamInfo[i].BearDamage > _statisticsList[Damage])
				{
					_statisticsList[Damage] = _teamInfo[i].BearDamage;
				}
				
				if (_statisticsList.ContainsKey(Magic) &&  _teamInfo[i].TotalMagicBeHurt > _statisticsList[Magic])
				{
					_statisticsList [Magic] = _teamInfo [i].TotalMagicBeHurt;
				}

				if (_statisticsList.ContainsKey(Physics))
				{
					int temp = _teamInfo[i].BearDamage - _teamInfo[i].TotalMagicBeHurt;
					if ( temp > _statisticsList[Physics])
					{
						_statisticsList [Physics] = temp;
					}
				}  
			}		
		}
		
		/// <summary>
		/// Updates the maxima from the current wave and the player's team before filling any row,
		/// so every bar in both columns uses the same denominators.
		/// </summary>
		private void RefreshHeroInfo()
		{
			GetMaxVale(_m_EnemyListServerData[_m_TabIndex]);
			GetMaxVale(_m_MyListServerData);

			for (int i = 0; i < _m_EnemyHeroDetailsItemList.Count; i++)
			{
				// Slots past the hero count are hidden. Heroes past the slot count get no row.
				if (i < _m_EnemyListServerData[_m_TabIndex].Count)
				{
					ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], true);
					_m_EnemyHeroDetailsItemList[i].InitSimpleInfo(_m_EnemyListServerData[_m_TabIndex][i], _statisticsList, _isSpecific);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], false);
				}
			}
			for (int i = 0; i < _m_MyHeroDetailsItemList.Count; i++)
			{
				if (i < _m_MyListServerData.Count)
				{
					ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i], true);
					_m_MyHeroDetailsItemList[i].InitSimpleInfo(_m_MyListServerData[i], _statisticsList, _isSpecific);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i], false);
				}
			}
		}
		
		private void BtnClosedOnClick(UnityEngine.GameObject _go)
		{
			hideWnd();
		}
		
		private void BtnRightOnClick(GameObject _go)
		{
			int oldIndex = _m_TabIndex;
			// Clamped to the last wave. With 2 waves at index 1, Min(2, 1) stays 1, nothing
			// changes, and no redraw happens.
			_m_TabIndex = Mathf.Min(_m_TabIndex + 1, _m_EnemyListServerData.Count - 1);
			if (oldIndex != _m_TabIndex)
			{
			    RefreshHeroInfo();
				WaveChg();
			}
		}
		
		private void BtnLeftOnClick(GameObject _go)
		{
			int oldIndex = _m_TabIndex;
			// Clamped at 0, so pressing left on the first wave does nothing.
			_m_TabIndex = Mathf.Max(_m_TabIndex - 1, 0);
			if (oldIndex != _m_TabIndex)
			{
			    RefreshHeroInfo();
				WaveChg();
			}
		}

		
		void BtnSimpleOnClick(GameObject _go)
		{
			_isSpecific = false;
			// Hides the button for the view now shown, leaving only the button that switches back.
			ALUGUICommon.setGameObjEnable(wnd.btnSimpleData, false);
			ALUGUICommon.setGameObjEnable(wnd.btnSpecificData, true);
			SetSimpleOrSpecific();
		}

		void BtnSpecificOnClick(GameObject _go)
		{
			_isSpecific = true;
			ALUGUICommon.setGameObjEnable(wnd.btnSimpleData, true);
			ALUGUICommon.setGameObjEnable(wnd.btnSpecificData, false);
			SetSimpleOrSpecific();
		}
		
		/// <summary>
		/// Only toggles each visible row's widget groups and slot visibility. No figures or maxima
		/// are recomputed.
		/// </summary>
		private void SetSimpleOrSpecific()
		{
			for (int i = 0; i < _m_EnemyHeroDetailsItemList.Count; i++)
			{
				if (i < _m_EnemyListServerData[_m_TabIndex].Count)
				{
					ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], true);
					_m_EnemyHeroDetailsItemList[i].SetSimple(_isSpecific);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], false);
				}
			}
			for (int i = 0; i < _m_MyHeroDetailsItemList.Count; i++)
			{
				if (i < _m_MyListServerData.Count)
				{
					ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i], true);
					_m_MyHeroDetailsItemList[i].SetSimple(_isSpecific);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i], false);
				}
			}
		}
	}
}

/*
 * Fills a battle record panel for one team, either a player's or a monster's, and can mask parts
 * of it by scouting level. Window init wraps the mono's hero items, icon images and halo images in
 * wrapper objects and binds the open and close buttons of the gold detail panel. InitializeTeam or
 * InitializeMonster writes the header and then calls InitHero, which fills hero rows, ordnance,
 * both skills, halos, power and troop totals. InitialInsight overwrites those same labels and
 * icons, so it takes effect only when called after a fill. Reset drops icon textures, and discard
 * releases the icon wrappers and empties the halo list.
 */
using GarvaFen;
using SLGBattle;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndBattleDetailPlayInfo : _ATALBasicUISubWnd<GUIMonoBattleDetailPlayInfo>
	{
		/// <summary>
		/// Built in the same order as wnd.recordHeroItemList, so a hero's TeamSlot indexes both
		/// lists.
		/// </summary>
		private List<GUIWndRecordHeroItem> _m_recordHeroItemList;
		/// <summary>
		/// Parallel to wnd.imgHaloList: index i in both refers to the same halo image.
		/// </summary>
		private List<WCGGuiWndSprite> _m_HaloList;
		private WCGGuiWndSprite _m_wSpecIcon;
		private WCGGuiWndSprite _m_skillIcon1;
		private WCGGuiWndSprite _m_skillIcon2;
		private WCGGuiWndSprite _m_vipIcon;
		private WCGGuiWndSprite _m_playerIcon;

		/// <summary>
		/// Placeholder text for masked labels, assigned in _onWndInitDone.
		/// </summary>
		private string hideInfo;

		public GUIWndBattleDetailPlayInfo(GUIMonoBattleDetailPlayInfo _wnd)
			: base(_wnd)
		{
			_m_recordHeroItemList = new List<GUIWndRecordHeroItem>();
			_m_HaloList = new List<WCGGuiWndSprite>();
		}

		protected override void _onWndInitDone()
		{
			for (int i = 0; i < wnd.recordHeroItemList.Count; ++i)
			{
				GUIWndRecordHeroItem item = new GUIWndRecordHeroItem(wnd.recordHeroItemList[i]);
				this._m_recordHeroItemList.Add(item);
			}

			_m_wSpecIcon = new WCGGuiWndSprite(wnd.imgOrdnance);
			_m_skillIcon1 = new WCGGuiWndSprite(wnd.imgSkill1);
			_m_skillIcon2 = new WCGGuiWndSprite(wnd.imgSkill2);
			_m_vipIcon = new WCGGuiWndSprite(wnd.imgVip);
			_m_playerIcon = new WCGGuiWndSprite(wnd.imgPlayerIcon);

			hideInfo = "???";

			for (int i = 0; i < wnd.imgHaloList.Count; i++)
			{
				WCGGuiWndSprite sprite = new WCGGuiWndSprite(wnd.imgHaloList[i]);
				this._m_HaloList.Add(sprite);
			}

			// Open shows the gold detail and the close button and hides itself; close does the
			// reverse, so only one of the two buttons is visible at a time.
			ALUGUICommon.combineBtnClick(wnd.btnOpenDetail, OnClickOpen);
			ALUGUICommon.combineBtnClick(wnd.btnCloseDetail, OnClickClose);
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			// Only textures are dropped; the wrappers stay alive so the panel can be filled again.
			if (_m_vipIcon != null)
			{
				_m_vipIcon.discardTexture();
			}
			if (_m_wSpecIcon != null)
			{
				_m_wSpecIcon.discardTexture();
			}
			if (_m_skillIcon1 != null)
			{
				_m_skillIcon1.discardTexture();
			}
			if (_m_skillIcon2 != null)
			{
				_m_skillIcon2.discardTexture();
			}
			if (_m_playerIcon != null)
			{
				_m_playerIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			// Each field is nulled after discard, so the null checks make a repeated call skip it.
			if (_m_playerIcon != null)
			{
				_m_playerIcon.discard(); _m_playerIcon = null;
			}
			if (_m_vipIcon != null)
			{
				_m_vipIcon.discard(); _m_vipIcon = null;
			}
			if (_m_wSpecIcon != null)
			{
				_m_wSpecIcon.discard(); _m_wSpecIcon = null;
			}
			if (_m_skillIcon1 != null)
			{
				_m_skillIcon1.discard(); _m_skillIcon1 = null;
			}
			if (_m_skillIcon2 != null)
			{
				_m_skillIcon2.discard(); _m_skillIcon2 = null;
			}
			// Clearing the list leaves zero halo wrappers, so later halo loops run no iterations.
			if (_m_HaloList != null)
			{
				for (int i = 0; i < _m_HaloList.Count; i++)
				{
					_m_HaloList[i].discard();
					_m_HaloList[i] = null;
				}
				_m_HaloList.Clear();
			}
		}

		private void OnClickOpen(GameObject _go)
		{
			ALUGUICommon.setGameObjEnable(wnd.goGoldDetail, true);
			ALUGUICommon.setGameObjEnable(wnd.btnCloseDetail, true);
			// _go is the clicked open button itself.
			ALUGUICommon.setGameObjDisable(_go);
		}

		private void OnClickClose(GameObject _go)
		{
			ALUGUICommon.setGameObjEnable(wnd.goGoldDetail, false);
			ALUGUICommon.setGameObjEnable(wnd.btnOpenDetail, true);
			ALUGUICommon.setGameObjDisable(_go);
		}

		/// <summary>
		/// 初始化侦查信息，按侦查等级以「???」隐藏对应数据
		/// </summary>
		public void InitialInsight(int _insightLevelDis)
		{
			// Thresholds are cumulative: level 4 masks halos, both skills, ordnance and power,
			// while hero rows and the troop total stay visible. No branch exists for 6, so 6 acts
			// like 5, and levels below 1 change nothing.
			if (_insightLevelDis >= 1)
			{
				for (int i = 0; i < _m_HaloList.Count; i++)
				{
					// Every halo slot is re-enabled, including slots InitHero hid, so each one
					// shows the hide image.
					ALUGUICommon.setGameObjEnable(wnd.imgHaloList[i], true);
					_m_HaloList[i].setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
				}
			}
			if (_insightLevelDis >= 2)
			{
				ALUGUICommon.setGameObjEnable(wnd.imgSkill1, true);
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel1, hideInfo);
				_m_skillIcon1.setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
				ALUGUICommon.setGameObjEnable(wnd.imgSkill2, true);
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel2, hideInfo);
				_m_skillIcon2.setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
			}
			if (_insightLevelDis >= 3)
			{
				ALUGUICommon.setGameObjEnable(wnd.imgOrdnance, true);
				RefIcon.SetIcon(_m_wSpecIcon, DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
				ALUGUICommon.setLabelTxt(wnd.txtOrdnanceLevel, hideInfo);
			}
			if (_insightLevelDis >= 4)
			{
				ALUGUICommon.setLabelTxt(wnd.txtPower, hideInfo);
			}
			if (_insightLevelDis >= 5)
			{
				// Each hero item receives the level and applies its own masking.
				for (int i = 0; i < wnd.recordHeroItemList.Count; i++)
				{
					_m_recordHeroItemList[i].InitialInsight(_insightLevelDis);
				}
			}
			if (_insightLevelDis >= 7)
			{
				// A full slider plus "???/???" replaces the real remaining/max ratio.
				wnd.sldTotal.value = 1f;
				ALUGUICommon.setLabelTxt(wnd.txtTotalArmy, StringUtil.StringBuild(hideInfo, "/", hideInfo));
			}
		}

		/// <summary>
		/// 初始化本方队伍
		/// </summary>
		public void InitializeTeam(TeamServerData _data, MailPlayerBaseInfo _info)
		{
			//玩家信息
			ALUGUICommon.setLabelTxt(wnd.txtPlayLevel, _info.PlayerLvl);
			ALUGUICommon.setLabelTxt(wnd.txtPlayName, _info.Name);

			MasterIconDoc icon = MasterIconDocTable.MasterIconDocsByKey(_info.Icon);
			_m_playerIcon.setTexture(icon.MasterIcon.Value.MainId, icon.MasterIcon.Value.SubId);

			// The guild tag shows only when GuildCode is non-empty, wrapped in brackets, e.g.
			// "ABC" becomes "[ABC]".
			bool guildState = !string.IsNullOrEmpty(_info.GuildCode);
			ALUGUICommon.setGameObjEnable(wnd.txtGuild, guildState);
			if (guildState)
			{
				ALUGUICommon.setLabelTxt(wnd.txtGuild, StringUtil.StringBuild("[", _info.GuildCode, "]"));
			}

			// The VIP block shows only for VipLvl above 0; the icon is the Vip row's first icon
			// and the label reads e.g. "Vip3".
			bool vipOpen = _info.VipLvl > 0;
			ALUGUICommon.setGameObjEnable(wnd.goVip, vipOpen);
			if (vipOpen)
			{
				Vip vipDoc = VipTable.VipsByKey(_info.VipLvl);
				_m_vipIcon.setTexture(vipDoc.Icon(0).Value.MainId, vipDoc.Icon(0).Value.SubId);
				ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("Vip", _info.VipLvl));
			}

			// DefTip is a language key; an empty key clears the label instead of being looked up.
			string defTip = string.Empty;
			if (!string.IsNullOrEmpty(_data.DefTip))
			{
				defTip = SLGLanguageSqlite.instance.GetLanguage(_data.DefTip);
			}
			ALUGUICommon.setLabelTxt(wnd.txtDefTip, defTip);

			InitHero(_data);
		}

		public void RefreshGoldMine(int _num)
		{
			// Writes the count and resets the gold detail to its collapsed state, with only the
			// open button showing.
			ALUGUICommon.setLabelTxt(wnd.txtGoldNum, _num);
			ALUGUICommon.setGameObjEnable(wnd.goGoldDetail, false);
			ALUGUICommon.setGameObjEnable(wnd.btnCloseDetail, false);
			ALUGUICommon.setGameObjEnable(wnd.btnOpenDetail, true);
		}

		/// <summary>
		/// 初始化武将信息
		/// </summary>
		private void InitHero(TeamServerData _data)
		{
			//先隐藏所有武将战损文本
			for (int i = 0; i < wnd.txtHeroData.Count; i++)
			{
				// Only slots that receive a hero below are re-enabled.
				ALUGUICommon.setGameObjEnable(wnd.txtHeroData[i], false);
			}

			//初始化武将信息
			int injureNum = 0;
			int dieNum = 0;
			int maxArmy = 0;
			int total = 0;
			for (int i = 0; i < wnd.recordHeroItemList.Count; i++)
			{
				// Every item is recovered first so slots absent from HeroList do not keep a
				// previous team's data.
				_m_recordHeroItemList[i].Recover();
			}

			for (int i = 0; i < _data.HeroList.Count; i++)
			{
				Actor heroDoc = ActorTable.ActorsByKey(_data.HeroList[i].HeroId);
				// Entries whose actor type is not HERO are skipped for both the rows and the
				// totals.
				if (heroDoc.ActorType == EnumActorType.HERO)
				{
					// TeamSlot must be below the count of both hero items and damage labels.
					_m_recordHeroItemList[_data.HeroList[i].TeamSlot].Initialize(heroDoc, _data.HeroList[i]);
					ALUGUICommon.setGameObjEnable(wnd.txtHeroData[_data.HeroList[i].TeamSlot], true);
					// Stage 0 adds no suffix; stage 2 adds "+2" after the name.
					string level = _data.HeroList[i].RundStage == 0 ? string.Empty : StringUtil.StringBuild("+", _data.HeroList[i].RundStage);
					// The HeroWarDamage text is a format string taking name plus suffix, killed
					// count and wounded count, in that order.
					ALUGUICommon.setLabelTxt(wnd.txtHeroData[_data.HeroList[i].TeamSlot],
						string.Format(SLGLanguageSqlite.instance.GetLanguage("HeroWarDamage"),
						StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(heroDoc.Name), level),
						_data.HeroList[i].BekilledSoldier, _data.HeroList[i].WoundedSoldier));

					dieNum += _data.HeroList[i].BekilledSoldier;
					injureNum += _data.HeroList[i].WoundedSoldier;
					maxArmy += _data.HeroList[i].MaxTroop;
					total += _data.HeroList[i].RemainingSoldier;
				}
			}

			//器械设置
			ALUGUICommon.setGameObjEnable(wnd.imgOrdnance, _data.OrdnanceID != 0);
			if (_data.OrdnanceID != 0)
			{
				// The table key packs id and level: id 12 at level 3 gives 1203. The row's ActorId
				// supplies the icon and name shown.
				ArmyApparatus data = ArmyApparatusTable.ArmyApparatussByKey(_data.OrdnanceID * 100 + _data.OrdnanceLevel);
				Actor hero = ActorTable.ActorsByKey(data.ActorId);
				RefIcon.SetIcon(_m_wSpecIcon, hero.Icon.Value.MainId, hero.Icon.Value.SubId);
				string level = _data.OrdnanceLevel > 0 ? StringUtil.StringBuild("+", _data.OrdnanceLevel) : string.Empty;
				ALUGUICommon.setLabelTxt(wnd.txtOrdnanceLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(hero.Name), level));
			}
			else
			{
				// Without ordnance the image is hidden, but the label still shows the NoHero text.
				ALUGUICommon.setLabelTxt(wnd.txtOrdnanceLevel, SLGLanguageSqlite.instance.GetLanguage("NoHero"));
			}

			//战法第一条
			ALUGUICommon.setGameObjEnable(wnd.imgSkill1, _data.WarSkillArrangeOne != 0);
			if (_data.WarSkillArrangeOne != 0)
			{
				AstrologyTypeDoc skillData = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_data.WarSkillArrangeOne);
				// The label joins the Level1 text, the skill level and the skill name with no
				// separator.
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel1, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _data.WarSkillArrangeOneLevel, SLGLanguageSqlite.instance.GetLanguage(skillData.AstrologyName)));
				_m_skillIcon1.setTexture(skillData.AstrologyIcon(0).Value.MainId, skillData.AstrologyIcon(0).Value.SubId);
			}
			else
			{
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel1, SLGLanguageSqlite.instance.GetLanguage("NoSkill"));
			}

			//战法第二条
			ALUGUICommon.setGameObjEnable(wnd.imgSkill2, _data.WarSkillArrangeTwo != 0);
			// Same handling as the first skill, using the second skill's id and level.
			if (_data.WarSkillArrangeTwo != 0)
			{
				AstrologyTypeDoc skillData = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_data.WarSkillArrangeTwo);
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel2, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _data.WarSkillArrangeTwoLevel, SLGLanguageSqlite.instance.GetLanguage(skillData.AstrologyName)));
				_m_skillIcon2.setTexture(skillData.AstrologyIcon(0).Value.MainId, skillData.AstrologyIcon(0).Value.SubId);
			}
			else
			{
				ALUGUICommon.setLabelTxt(wnd.txtSkillLevel2, SLGLanguageSqlite.instance.GetLanguage("NoSkill"));
			}

			//光环情况
			for (int i = 0; i < _m_HaloList.Count; i++)
			{
				// Slot i shows only if the team has an i-th halo id that exists in the table: with
				// three slots and one halo, slot 0 shows and slots 1 and 2 are hidden.
				if (_data.TeamHaloList.Count > i && HaloDocTable.ContainsKey(_data.TeamHaloList[i]))
				{
					ALUGUICommon.setGameObjEnable(wnd.imgHaloList[i], true);
					HaloDoc data = HaloDocTable.HaloDocsByKey(_data.TeamHaloList[i]);
					_m_HaloList[i].setTexture(data.HaloIcon.Value.MainId, data.HaloIcon.Value.SubId);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(wnd.imgHaloList[i], false);
				}
			}

			ALUGUICommon.setLabelTxt(wnd.txtPower, _data.Power);
			ALUGUICommon.setLabelTxt(wnd.txtDieArmy, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("DeadSoldierNum"), dieNum));
			ALUGUICommon.setLabelTxt(wnd.txtInjuredArmy, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("WoundedSoldierNum"), injureNum));
			
			// The ratio is remaining over max, e.g. 3000/4000 gives 0.75. A max of 0 yields 0
			// rather than dividing by zero.
			wnd.sldTotal.value = maxArmy != 0 ? (float)total / (float)maxArmy : 0f;
			ALUGUICommon.setLabelTxt(wnd.txtTotalArmy, StringUtil.StringBuild(total, "/", maxArmy));
		}

		/// <summary>
		/// 初始化野怪队伍
		/// </summary>
		public void InitializeMonster(TeamServerData _data, string _name, int _level, StructCommonResource _icon)
		{
			//野怪信息
			ALUGUICommon.setLabelTxt(wnd.txtPlayLevel, _level);
			ALUGUICommon.setLabelTxt(wnd.txtPlayName, _name);
			_m_playerIcon.setTexture(_icon.MainId, _icon.SubId);

			// Monsters have no guild or VIP, so both are hidden instead of being filled.
			ALUGUICommon.setGameObjEnable(wnd.txtGuild, false);
			ALUGUICommon.setGameObjEnable(wnd.goVip, false);
			// The team's halo list is derived from its heroes and written back into _data by ref
			// before InitHero reads it.
			Singleton<BattleTeamMgr>.instance.GetTeamHaloList(ref _data.TeamHaloList, _data.HeroList);

			InitHero(_data);
		}
	}
}

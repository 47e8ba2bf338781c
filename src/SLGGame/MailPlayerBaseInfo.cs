/*
 * Builds one player's display details for a mail: uid, icon, name, VIP level, guild id, code and
 * name, and level. The source can be a mail title, loose values, a PlayerBaseInfo, or one of many
 * battle report contents. Each constructor copies only what its source offers, and every other
 * field keeps its C# default (0 for numbers, null for strings and baseInfo), so readers must cope
 * with a missing uid, VIP level or guild name. Two-sided reports take a SLGBattle.Comp that picks
 * the attacker's or the defender's getters. One constructor also takes the report kind and can
 * swap the defender for a localized label.
 */
using GC2GS;
using GC2GS.p011_MailOp;
using XLua;

namespace SLGGame
{
	/// <summary>
	/// The XLua Hotfix attribute lets this class's methods be replaced from Lua at runtime when
	/// hotfix injection is built in.
	/// </summary>
	[Hotfix]
	public class MailPlayerBaseInfo
	{
		/// <summary>
		/// Set only by the revenge title, PlayerBaseInfo and scout title constructors; every battle
		/// report constructor leaves it 0, so it cannot identify the player there.
		/// </summary>
		public long uid;

		/// <summary>
		/// Left at 0 by the loose-value constructor and by the defender side of world city NPC
		/// hit-city mails.
		/// </summary>
		public int Icon;

		public string Name;

		/// <summary>
		/// Only the PlayerBaseInfo and battle report constructors set this; the title-based and
		/// loose-value constructors leave it 0.
		/// </summary>
		public int VipLvl;

		/// <summary>
		/// Only the PlayerBaseInfo constructor fills this; every other path leaves 0.
		/// </summary>
		public long GuildId;

		/// <summary>
		/// The one guild field that title, scout and loose-value sources provide, so it is the only
		/// guild field present on almost every path.
		/// </summary>
		public string GuildCode;

		/// <summary>
		/// Null after the title, scout and loose-value constructors, even when GuildCode is set.
		/// </summary>
		public string GuildName;

		/// <summary>
		/// Left at 0 by the scout title constructors.
		/// </summary>
		public int PlayerLvl;

		/// <summary>
		/// Kept only by the PlayerBaseInfo constructor and null on every other path, so callers
		/// that need more than the copied fields must check it first.
		/// </summary>
		public PlayerBaseInfo baseInfo;

		/// <summary>
		/// Reads five getters from the revenge mail title; VipLvl, GuildId and GuildName stay at
		/// their defaults.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_RevengeMail_Title _title)
		{
			this.uid = _title.getUid();
			this.Icon = _title.getIcon();
			this.PlayerLvl = _title.getLevel();
			this.GuildCode = _title.getGuildCode();
			this.Name = _title.getName();
		}

		/// <summary>
		/// Built from loose values with no uid or icon, so uid and Icon are 0 and only level, guild
		/// code and name are meaningful.
		/// </summary>
		public MailPlayerBaseInfo(int _lv, string _guildCode, string _name)
		{
			this.PlayerLvl = _lv;
			this.GuildCode = _guildCode;
			this.Name = _name;
		}

		/// <summary>
		/// The only constructor that fills every field, and the only one that sets GuildId and
		/// baseInfo.
		/// </summary>
		public MailPlayerBaseInfo(PlayerBaseInfo _info)
		{
			this.uid = _info.uid;
			this.Icon = _info.icon;
			this.Name = _info.name;
			this.VipLvl = _info.vipLevel;
			this.GuildId = _info.guildId;
			this.GuildCode = _info.guildCode;
			this.GuildName = _info.guildName;
			this.PlayerLvl = _info.level;
			this.baseInfo = _info;
		}

		/// <summary>
		/// Takes no Comp and reads only the attacker getters, so the result always describes the
		/// attacking side of a lost mob battle; uid is never set.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_MobBattle_Lose_Content _report)
		{
			this.Icon = _report.getAtkIcon();
			this.Name = _report.getAtkName();
			this.VipLvl = _report.getAtkVipLvl();
			this.GuildCode = _report.getAtkGuildCode();
			this.GuildName = _report.getAtkGuildName();
			this.PlayerLvl = _report.getAtkLvl();
		}

		/// <summary>
		/// Identical to the lose variant above, for the winning mob battle content.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_MobBattle_Win_Content _report)
		{
			this.Icon = _report.getAtkIcon();
			this.Name = _report.getAtkName();
			this.VipLvl = _report.getAtkVipLvl();
			this.GuildCode = _report.getAtkGuildCode();
			this.GuildName = _report.getAtkGuildName();
			this.PlayerLvl = _report.getAtkLvl();
		}

		/// <summary>
		/// Reads only the attacker getters of a lost world city NPC army report; no defender
		/// getters are called here.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCNpcBattleLose_Army_Content _report)
		{
			this.Icon = _report.getAtkIcon();
			this.Name = _report.getAtkName();
			this.VipLvl = _report.getAtkVipLvl();
			this.GuildCode = _report.getAtkGuildCode();
			this.GuildName = _report.getAtkGuildName();
			this.PlayerLvl = _report.getAtkLvl();
		}

		/// <summary>
		/// Same attacker-only copy as above, for the winning world city NPC army report.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCNpcBattleWin_Army_Content _report)
		{
			this.Icon = _report.getAtkIcon();
			this.Name = _report.getAtkName();
			this.VipLvl = _report.getAtkVipLvl();
			this.GuildCode = _report.getAtkGuildCode();
			this.GuildName = _report.getAtkGuildName();
			this.PlayerLvl = _report.getAtkLvl();
		}

		/// <summary>
		/// The two-sided pattern used from here down works like this: Comp.Attacker reads every
		/// getAtk* value and Comp.Defender reads every getDef* value. For example, passing
		/// Comp.Defender copies getDefName into Name and getDefLvl into PlayerLvl. uid and GuildId
		/// are never set.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCAtkedBattleWin_Content _report, SLGBattle.Comp _comp)
		{
			// There is no default branch, so any other Comp value leaves every field at its
			// default.
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Same attacker/defender split, for the lose variant of the world city attacked report.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCAtkedBattleLose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Same split for the winning world city player army report.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCPlayerBattleWin_Army_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Same split for the losing world city player army report.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_WCPlayerBattleLose_Army_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Garrison-attacked win report; the side passed in decides which six getters are read.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCGarAtkedBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Garrison-attacked lose report, with the same Atk/Def selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCGarAtkedBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Player battle win report; the Comp argument alone picks the side, whichever side won.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Player battle lose report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Garrison battle win report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCGarBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Garrison battle lose report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCGarBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Attacked-player win report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCAtkedBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Attacked-player lose report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_PCAtkedBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attack win report; only the selected side's six values are copied.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attack win-back report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkBattle_WinBack_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attack lose report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attacked win-back report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkedBattle_WinBack_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attacked win report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkedBattle_Win_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Gather-attacked lose report, with the same side selection.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_GatherAtkedBattle_Lose_Content _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// The only constructor that also takes a report kind, which it uses only on the defender
		/// side. The attacker side always copies the getAtk* values. On the defender side, the two
		/// world city NPC army kinds ignore the report's defender getters. Every other kind copies
		/// the getDef* values.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_HitCityFightMail _report, SLGBattle.Comp _comp, RefData.EnumBattleReport _battleReport)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				// The outer Comp and the inner report kind together choose the source. For
				// example, Comp.Defender with WCNpcBattleWin_Army sets only Name, and Icon,
				// VipLvl, GuildCode, GuildName and PlayerLvl stay at 0 or null.
				switch (_battleReport)
				{
				case RefData.EnumBattleReport.WCNpcBattleLose_Army:
				case RefData.EnumBattleReport.WCNpcBattleWin_Army:
					// Name comes from the language table under the key "WorldCityArmy" instead of
					// from the report, so the text follows the client's language setting.
					this.Name = SLGLanguageSqlite.instance.GetLanguage("WorldCityArmy");
					break;
				default:
					this.Icon = _report.getDefIcon();
					this.Name = _report.getDefName();
					this.VipLvl = _report.getDefVipLvl();
					this.GuildCode = _report.getDefGuildCode();
					this.GuildName = _report.getDefGuildName();
					this.PlayerLvl = _report.getDefLvl();
					break;
				}
				// C# forbids falling from one case into the next, so this break closes the outer
				// Defender case after the inner switch has run.
				break;
			}
		}

		/// <summary>
		/// March-to-castle mail, with the plain attacker/defender split and no special case for
		/// either side.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_MarchCastleMail _report, SLGBattle.Comp _comp)
		{
			switch (_comp)
			{
			case SLGBattle.Comp.Attacker:
				this.Icon = _report.getAtkIcon();
				this.Name = _report.getAtkName();
				this.VipLvl = _report.getAtkVipLvl();
				this.GuildCode = _report.getAtkGuildCode();
				this.GuildName = _report.getAtkGuildName();
				this.PlayerLvl = _report.getAtkLvl();
				break;
			case SLGBattle.Comp.Defender:
				this.Icon = _report.getDefIcon();
				this.Name = _report.getDefName();
				this.VipLvl = _report.getDefVipLvl();
				this.GuildCode = _report.getDefGuildCode();
				this.GuildName = _report.getDefGuildName();
				this.PlayerLvl = _report.getDefLvl();
				break;
			}
		}

		/// <summary>
		/// Copies uid, icon, name and guild code from the resource-point spy title; level, VIP
		/// level and guild name stay at their defaults.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_ScoutResourcepointBeSpied_Title _report)
		{
			this.uid = _report.getUid();
			this.Icon = _report.getIcon();
			this.Name = _report.getName();
			this.GuildCode = _report.getGuildCode();
		}

		/// <summary>
		/// Same four fields from the territory spy title, so scout mails of both kinds give the
		/// same shape of record.
		/// </summary>
		public MailPlayerBaseInfo(GC2GS_ScoutTerritoryBeSpied_Title _report)
		{
			this.uid = _report.getUid();
			this.Icon = _report.getIcon();
			this.Name = _report.getName();
			this.GuildCode = _report.getGuildCode();
		}
	}
}

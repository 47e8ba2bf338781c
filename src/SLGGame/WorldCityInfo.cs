/*
 * Holds the client-side model of world-map cities and their grids, garrison teams, damage
 * rankings, award and hegemony data, filled from server messages and static table rows. A
 * WorldCityInfo must first be set up from its GrandMapCity row, which stores refData and builds
 * the grid list. The other SetData overloads and ChangeState then read refData.CityType and
 * overwrite fields from messages. Each WorldCityGridInfo copies owner and troop counts from its
 * parent city through Init, and later grid messages overwrite them. Times arrive as remaining
 * seconds and are stored as absolute client times, so GetRemainTime can count down locally.
 */
using GC2GS;
using GC2GS.p005_WorldCityOp;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class WorldCityInfo
    {
        public int sid;
        public WorldCityState state;
        public int level;
        public int exp;
        public long ownGuildId;
        public string guildCode;
        public string guildName;
        public string flagInfo;
        public RefData.GrandMapCity refData;
        /// <summary>
        /// Looked up from refData.CityType and level, so it is looked up again every time level
        /// changes.
        /// </summary>
        public RefData.GrandMapCityLevelInfo refDataLevel;
        public int wallRemainDurable;
        /// <summary>
        /// Absolute client time at which the current state ends, built as client now plus the
        /// server's remaining seconds.
        /// </summary>
        public DateTime stateEndTime;
        public List<WorldCityGridInfo> gridInfoList;
        public long firstGuildId;
        public string firstGuildCode;
        public string firstGuildName;
        /// <summary>
        /// Set once a first-damage rank reply has been applied, even when that reply named no
        /// guild.
        /// </summary>
        public bool hasReq;
        public List<WorldCityRankInfo> wallTopList;
        public List<WorldCityRankInfo> killTopList;

        /// <summary>
        /// Applies a full city snapshot. It needs refData and gridInfoList from
        /// SetData(GrandMapCity) first, or the lookups and loops below dereference null.
        /// </summary>
        public void SetData(GC2GS_WorldCityInfo _cityInfo)
        {
            state = (WorldCityState)_cityInfo.getState();
            level = _cityInfo.getLevel();
            refDataLevel = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(refData.CityType, level));
            exp = _cityInfo.getExp();
            ownGuildId = _cityInfo.getOwnGuildId();
            guildCode = _cityInfo.getGuildCode();
            guildName = _cityInfo.getGuildName();
            // Remaining wall durability is level Hp minus reported damage, floored at zero: Hp
            // 1000 with damage 1200 gives 0, and with damage 300 gives 700.
            wallRemainDurable = Mathf.Max(0, refDataLevel.Hp - _cityInfo.getRampartsDamage());
            stateEndTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_cityInfo.getStateRemain());
            // Every grid is reset to the city's owner and level counts before the per-grid entries
            // below overwrite the ones the message names.
            for (int i = 0; i < gridInfoList.Count; i++)
            {
                gridInfoList[i].Init((i + 1), this);
            }

            for (int j = 0; j < _cityInfo.getGridInfoList().Count; j++)
            {
                // Server grid indices start at 1, so grid 1 maps to list slot 0; indices beyond
                // the local grid count are skipped.
                int index = _cityInfo.getGridInfoList()[j].getGridIndex() - 1;
                if (gridInfoList.Count > index)
                {
                    WorldCityGridInfo gridInfo = gridInfoList[index];
                    gridInfo.SetData(_cityInfo.getGridInfoList()[j]);
                }
            }
        }

        /// <summary>
        /// Applies the lighter summary: owner, level, flag and state, leaving exp, wall, timer and
        /// grids untouched.
        /// </summary>
        public void SetData(GC2GS_WorldCityBriefInfo _cityInfo)
        {
            level = _cityInfo.getLevel();
            refDataLevel = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(refData.CityType, level));
            ownGuildId = _cityInfo.getGuildId();
            guildCode = _cityInfo.getGuildCode();
            guildName = _cityInfo.getGuildName();
            flagInfo = _cityInfo.getFlagInfo();
            state = (WorldCityState)_cityInfo.getCityState();
        }

        /// <summary>
        /// Initial setup from the static table row. It resets the city to Normal, unowned, full
        /// wall and default level, and creates the grid and rank lists.
        /// </summary>
        public void SetData(RefData.GrandMapCity _grandMapCity)
        {
            sid = _grandMapCity.Id;
            refData = _grandMapCity;
            state = WorldCityState.Normal;
            level = _grandMapCity.DefaultLevel;
            refDataLevel = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(refData.CityType, level));
            exp = 0;
            ownGuildId = 0;
            guildCode = string.Empty;
            guildName = string.Empty;
            wallRemainDurable = refDataLevel.Hp;
            stateEndTime = TimeUtil.GetCurrentTimeByClient();
            gridInfoList = new List<WorldCityGridInfo>();
            // Grid count is Occupy squared, e.g. Occupy 3 gives 9 grids with ids 1 to 9.
            int gridNum = _grandMapCity.Occupy * _grandMapCity.Occupy;
            for (int i = 0; i < gridNum; i++)
            {
                WorldCityGridInfo gridInfo = new WorldCityGridInfo();
                gridInfo.Init((i + 1), this);
                gridInfoList.Add(gridInfo);
            }
            hasReq = false;
            wallTopList = new List<WorldCityRankInfo>();
            killTopList = new List<WorldCityRankInfo>();
        }

        /// <summary>
        /// Applies the first-damage ranking reply. A guild id of 0 marks the request as done but
        /// leaves names and lists as they were and sends no update.
        /// </summary>
        public void SetData(GC2GS_005_040_GetCityFirstDamageRankRes _info)
        {
            hasReq = true;
            if (_info.getGuildId() == 0)
                return;
            firstGuildId = _info.getGuildId();
            firstGuildCode = _info.getGuildCode();
            firstGuildName = _info.getGuildName();

            if (_info.getRampartRanks() != null)
            {
                // Entries are appended to the existing lists, which are only created empty in
                // SetData(GrandMapCity).
                for (int i = 0; i < _info.getRampartRanks().Count; i++)
                {
                    WorldCityRankInfo wcr = new WorldCityRankInfo();
                    wcr.rank = _info.getRampartRanks()[i].getRank();
                    wcr.name = _info.getRampartRanks()[i].getPlayerName();
                    wcr.value = _info.getRampartRanks()[i].getDamage();
                    wallTopList.Add(wcr);
                }
            }

            if (_info.getNpcRanks() != null)
            {
                for (int i = 0; i < _info.getNpcRanks().Count; i++)
                {
                    WorldCityRankInfo wcr = new WorldCityRankInfo();
                    wcr.rank = _info.getNpcRanks()[i].getRank();
                    wcr.name = _info.getNpcRanks()[i].getPlayerName();
                    wcr.value = _info.getNpcRanks()[i].getDamage();
                    killTopList.Add(wcr);
                }
            }

            // Tells listeners the rank data changed; it carries no payload, so they read this
            // object's lists.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, null);
        }

        public void RefreshWallDurable(int _remain)
        {
            // Server-pushed remaining durability, clamped so a negative value shows as 0.
            wallRemainDurable = Mathf.Max(0, _remain);
        }

        /// <summary>
        /// Applies a state change push. State and end time always change; owner, level, wall and
        /// grids change only when the new state is not Battle, so during Battle the earlier owner
        /// stays shown.
        /// </summary>
        public void ChangeState(GC2GS_005_029_CityStateNoticeRes _msg)
        {
            state = (WorldCityState)_msg.getState();
            stateEndTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_msg.getRemainSec());
            if (state != WorldCityState.Battle)
            {
                long old = ownGuildId;
                ownGuildId = _msg.getOwnGuildId();
                guildCode = _msg.getGuildCode();
                guildName = _msg.getGuildName();
                level = _msg.getCityLevel();
                refDataLevel = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(refData.CityType, level));
                wallRemainDurable = refDataLevel.Hp;
                // Keeps the guild's occupied-city list in step when the local player's guild is
                // involved: it loses the city if it was the old owner and the owner changed, and
                // gains it if it is the new non-zero owner. The Contains checks prevent duplicate
                // adds.
                if (old != 0 && old == CharacterMgr.instance.GuildId && ownGuildId != old)
                {
                    if (GuildMgr.instance.guildOccupyCity.Contains(refData.Id))
                    {
                        GuildMgr.instance.guildOccupyCity.Remove(refData.Id);
                    }
                }
                else if (ownGuildId != 0 && ownGuildId != old && ownGuildId == CharacterMgr.instance.GuildId)
                {
                    if (!GuildMgr.instance.guildOccupyCity.Contains(refData.Id))
                    {
                        GuildMgr.instance.guildOccupyCity.Add(refData.Id);
                    }
                }
                // Grids are reinitialised after the owner and refDataLevel update so they copy the
                // new values.
                for (int i = 0; i < gridInfoList.Count; i++)
                {
                    gridInfoList[i].Init((i + 1), this);
                }
            }
        }

        public int GetRemainTime()
        {
            DateTime now = TimeUtil.GetCurrentTimeByClient();
            // Seconds left until stateEndTime, or 0 once it has passed.
            int remain = stateEndTime > now ? (int)TimeUtil.GetDeltaTimeInSeconds(stateEndTime, now) : 0;
            return remain;
        }
    }

    /// <summary>
    /// One grid of a city: owner and team counts are copied from the city by Init, then overwritten
    /// by grid messages.
    /// </summary>
    public class WorldCityGridInfo
    {
        public int gridId;
        public long ownGuildId;
        public string guildCode;
        public string guildName;
        public List<NPCTeam> npcTeamList;
        public int npcTeamListNum;
        public int npcTeamNum;
        public List<GarrisonTeam> playerTeamList;
        public int playerTeamListNum;
        public int playerTeamNum;

        public WorldCityGridInfo()
        {
            npcTeamList = new List<NPCTeam>();
            playerTeamList = new List<GarrisonTeam>();
        }

        public void Init(int _gridId, WorldCityInfo _worldCityInfo)
        {
            gridId = _gridId;
            ownGuildId = _worldCityInfo.ownGuildId;
            guildCode = _worldCityInfo.guildCode;
            // An unowned grid shows the localized "none" text instead of a guild name.
            guildName = ownGuildId == 0 ? SLGLanguageSqlite.instance.getLanguage("none") : _worldCityInfo.guildName;
            npcTeamNum = _worldCityInfo.refDataLevel.Army;
            npcTeamListNum = npcTeamNum;
            // Player team count comes from whatever teams were last loaded, since Init does not
            // clear the list.
            playerTeamListNum = playerTeamList.Count;
            playerTeamNum = _worldCityInfo.refDataLevel.PlayerTeam;
        }

        public void SetData(CG2GS_WorldCityGridGuildId _gridInfo)
        {
            gridId = _gridInfo.getGridIndex();
            ownGuildId = _gridInfo.getGuildId();
            playerTeamListNum = _gridInfo.getGarrrisonCount();
        }

        /// <summary>
        /// Full grid reply. In Battle the grid's own owner and remaining NPC count come from the
        /// message; otherwise the grid mirrors the city owner and full NPC strength. The garrison
        /// list is rebuilt in both cases.
        /// </summary>
        public void SetData(WorldCityInfo _worldCityInfo, GC2GS_005_026_GetCityGridInfoRes _msg)
        {
            if (_worldCityInfo.state == WorldCityState.Battle)
            {
                ownGuildId = _msg.getGuildId();
                guildName = ownGuildId == 0 ? SLGLanguageSqlite.instance.getLanguage("none") : _msg.getGuildName();
                guildCode = _msg.getGuildCode();
                npcTeamListNum = _msg.getNpcRemain();
            }
            else
            {
                ownGuildId = _worldCityInfo.ownGuildId;
                guildCode = _worldCityInfo.guildCode;
                guildName = ownGuildId == 0 ? SLGLanguageSqlite.instance.getLanguage("none") : _worldCityInfo.guildName;
                npcTeamNum = _worldCityInfo.refDataLevel.Army;
                npcTeamListNum = npcTeamNum;
            }
            playerTeamListNum = _msg.getGarrisonList().Count;
            // Cleared before rebuilding so repeated replies do not accumulate teams.
            playerTeamList.Clear();
            for (int i = 0; i < _msg.getGarrisonList().Count; i++)
            {
                GarrisonTeam garrisonTeam = new GarrisonTeam();
                garrisonTeam.SetData(_msg.getGarrisonList()[i]);
                playerTeamList.Add(garrisonTeam);
            }
        }

        public void SetData(GC2GS_005_027_CityGridInfoNotice _msg)
        {
            ownGuildId = _msg.getOwnGuildId();
            playerTeamListNum = _msg.getGarrisonCount();
        }

        public int GetNPCTeamPower()
        {
            // Sum of team powers; an empty list gives 0.
            int power = 0;
            if (npcTeamList != null)
            {
                for (int i = 0; i < npcTeamList.Count; i++)
                {
                    power += npcTeamList[i].power;
                }
            }
            return power;
        }

        public int GetPlayerTeamPower()
        {
            int power = 0;
            if (playerTeamList != null)
            {
                for (int i = 0; i < playerTeamList.Count; i++)
                {
                    power += playerTeamList[i].power;
                }
            }
            return power;
        }
    }

    public class NPCTeam
    {
        public int sid;
        public int refId;
        public List<int> armyList;
        public int power;
    }

    public class GarrisonTeam
    {
        public long sid;
        public string name;
        public int teamIndex;
        public int power;

        public void SetData(GC2GS_WorldCityGridGarrisonUser _garrisonTeam)
        {
            sid = _garrisonTeam.getUid();
            name = _garrisonTeam.getName();
            power = _garrisonTeam.getPower();
        }
    }

    public class WorldCityRankInfo
    {
        public string name;
        public int value;
        public int rank;
    }

    public class WorldCityAwardInfo
    {
        public int totalTimes;
        public int remainTimes;
        public List<long> arrangeList;
        public List<WorldCityAwardPlayerInfo> playerList;
        public int rewardId;
    }

    public class WorldCityAwardPlayerInfo
    {
        public long uid;
        public string name;
        public string guildcode;

        public void SetData(GC2GS_WorldCityAward _info)
        {
            uid = _info.getUid();
            name = _info.getPlayerName();
            guildcode = _info.getGuildCode();
        }
    }

    public class CityHegemonyInfo
    {
        public int areaType;
        public RefData.GrandMapHegemonyArea refHegemony;
        public CityHegemonyState state;
        public int remainTime;
        public bool hasGift;

        /// <summary>
        /// Copies one hegemony area entry and looks up its table row by area type.
        /// </summary>
        public void SetData(GC2GS.p005_WorldCityOp.CityHegemonyState _data)
        {
            areaType = _data.getAreaType();
            refHegemony = RefData.GrandMapHegemonyAreaTable.GrandMapHegemonyAreasByKey(areaType);
            state = (CityHegemonyState)_data.getCityState();
            remainTime = _data.getRemainCD();
            hasGift = _data.getHasGift();
        }
    }
}

/*
 * Keeps the client-side state of world-map cities: per-city info keyed by city ID, guild ownership
 * and summed power, reward slots for main cities, and the hegemony areas with their countdowns.
 * Server replies come in through the SetData overloads and the Rec/Recv handlers, which update the
 * dictionaries and then broadcast SlgMsgSend messages so views can refresh. Request methods send
 * protocol messages and often record curCityID first, because the matching reply handler reads
 * that field to know which city it belongs to. The Check methods combine this state with guild,
 * character and currency managers to decide whether an attack or garrison may start, showing a tip
 * when it may not.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class WorldMapCityMgr : Singleton<WorldMapCityMgr>
    {
        /// <summary>
        /// Builds two lookups from static tables: belongCityDic maps each sub-city ID of a
        /// non-village city to that parent, keeping the first parent met if a sub-city is listed
        /// twice; mainCityList holds each configured main city plus its sub-cities, without
        /// duplicates. It then fills empty reward slots and subscribes to the per-second timer, so
        /// the hegemony countdown starts as soon as the singleton exists.
        /// </summary>
        public WorldMapCityMgr()
        {
            this.worldCityDic = new Dictionary<int, WorldCityInfo>();
            this.belongCityDic = new Dictionary<int, int>();
            this.guildPowerDic = new Dictionary<long, int>();
            this.selectUidLIst = new List<long>();
            this.cityHegemonyDic = new Dictionary<int, CityHegemonyInfo>();
            this.ownGuildCityList = new List<int>();
            this.noVisitCityList = new List<int>();
            this.battleType = WorldCityBattleType.Truce;
            this.stateTargetTime = System.DateTime.Now;
            for (int i = 0; i < RefData.GrandMapCityTable.Count; i++)
            {
                RefData.GrandMapCity refData = RefData.GrandMapCityTable.GrandMapCitys(i);
                if (refData.CityType != RefData.EnumCityType.village)
                {
                    for (int j = 0; j < refData.SubCityIdLength; j++)
                    {
                        if (!this.belongCityDic.ContainsKey(refData.SubCityId(j)))
                        {
                            this.belongCityDic[refData.SubCityId(j)] = refData.Id;
                        }
                    }
                }
            }
            this.mainCityList = new List<int>();
            for (int k = 0; k < DmConstant.WorldCityMainList.Count; k++)
            {
                int cityID = DmConstant.WorldCityMainList[k];
                
                if (!this.mainCityList.Contains(cityID))
                {
                    this.mainCityList.Add(cityID);
                }

                if (RefData.GrandMapCityTable.ContainsKey(cityID))
                {
                    RefData.GrandMapCity refData = RefData.GrandMapCityTable.GrandMapCitysByKey(cityID);
                    for (int j = 0; j < refData.SubCityIdLength; j++)
                    {
                        if (!this.mainCityList.Contains(refData.SubCityId(j)))
                        {
                            this.mainCityList.Add(refData.SubCityId(j));
                        }
                    }
                }
            }
            this.ClearAwardList();
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.OnUpdateSeconds));
        }

        /// <summary>
        /// Returns the live dictionary itself, so changes made by callers affect this manager's
        /// state.
        /// </summary>
        public Dictionary<int, WorldCityInfo> WorldCityDic
        {
            get
            {
                return this.worldCityDic;
            }
        }

		/// <summary>
		/// Counts each hegemony area down by one second per tick. The entries are objects whose
		/// field is changed in place, so the dictionary is not modified during the loop. Once an
		/// area of type 4 reaches zero, a fresh 05-053 state request is sent on every tick until
		/// the reply rebuilds cityHegemonyDic with new remaining times.
		/// </summary>
		private void OnUpdateSeconds(object _obj)
		{
			foreach (var kv in this.cityHegemonyDic)
			{
                if (kv.Value.remainTime <= 0)
                {
                    if (kv.Value.areaType == 4)
                    {
                        WCGGSClientListener.instance.sendMesByLog(GCWriter_005_053_GetCityHegemonyState.make_005_053_GetCityHegemonyState());
                    }
                }
                else
                {
                    --kv.Value.remainTime;
                }
			}
		}

		/// <summary>
		/// Applies full city records. A city ID missing from worldCityDic is logged and gets a new
		/// empty WorldCityInfo, so the data is still stored. An update message is sent per city
		/// right after that city is applied.
		/// </summary>
		public void SetData(List<GC2GS.GC2GS_WorldCityInfo> _worldCityList)
		{
            for (int i = 0; i< _worldCityList.Count; i++)
            {
                WorldCityInfo worldCityInfo;

                if (this.worldCityDic.ContainsKey(_worldCityList[i].getCityId()))
                {
                    worldCityInfo = this.worldCityDic[_worldCityList[i].getCityId()];
                }
                else
                {

                    Debug.LogError("05-01协议下发了不存在的世界城市ID : " + _worldCityList[i].getCityId());

                    worldCityInfo = new WorldCityInfo();
                    this.worldCityDic[_worldCityList[i].getCityId()] = worldCityInfo;
                }
                worldCityInfo.SetData(_worldCityList[i]);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, _worldCityList[i].getCityId());
            }
		}

        /// <summary>
        /// Applies the brief city list, which is taken as the full ownership picture: every city
        /// owned at the last sync first has its guild ID, code and name cleared, so a city absent
        /// from this list ends up unowned.
        /// </summary>
        public void SetData(List<GC2GS.GC2GS_WorldCityBriefInfo> _worldCityList)
        {
            this.guildPowerDic.Clear();
            for (int i = 0; i < this.ownGuildCityList.Count; i++)
            {
                if (this.worldCityDic.ContainsKey(this.ownGuildCityList[i]))
                {
                    WorldCityInfo worldCityInfo = this.worldCityDic[this.ownGuildCityList[i]];
                    worldCityInfo.ownGuildId = 0L;
                    worldCityInfo.guildCode = string.Empty;
                    worldCityInfo.guildName = string.Empty;
                }
            }
            this.ownGuildCityList.Clear();
            // Rebuilds ownGuildCityList and sums each owning guild's PowerValue from the city
            // table. For example, guild 7 owning cities with PowerValue 10 and 25 gets 35.
            for (int i = 0; i < _worldCityList.Count; i++)
            {
                WorldCityInfo worldCityInfo;
                if (this.worldCityDic.ContainsKey(_worldCityList[i].getCityId()))
                {
                    worldCityInfo = this.worldCityDic[_worldCityList[i].getCityId()];
                }
                else
                {

                    Debug.LogError("05-39协议下发了不存在的世界城市ID : " + _worldCityList[i].getCityId());
                    worldCityInfo = new WorldCityInfo();
                    this.worldCityDic[_worldCityList[i].getCityId()] = worldCityInfo;
                }
                worldCityInfo.SetData(_worldCityList[i]);

                if (worldCityInfo.ownGuildId != 0L)
                {
                    this.ownGuildCityList.Add(_worldCityList[i].getCityId());

                    if (!this.guildPowerDic.ContainsKey(worldCityInfo.ownGuildId))
                    {
                        this.guildPowerDic[worldCityInfo.ownGuildId] = 0;
                    }
                    this.guildPowerDic[worldCityInfo.ownGuildId] += worldCityInfo.refData.PowerValue;
                }
            }

            // Re-adds the guild totals highest power first. For example, totals {A:5, B:9} are
            // cleared and re-added as B then A.
            if (this.guildPowerDic.Count > 0)
            {
                List<KeyValuePair<long, int>> list = new List<KeyValuePair<long, int>>(this.guildPowerDic);
                list.Sort(
                    delegate (KeyValuePair<long, int> s1, KeyValuePair<long, int> s2)
                {
                    return s2.Value.CompareTo(s1.Value);
                }
                );
                this.guildPowerDic.Clear();
                foreach (var kv in list)
                {
                    this.guildPowerDic[kv.Key] = kv.Value;
                }
            }

            // Update messages go out only after all cities and the power ranking are set, so
            // listeners see consistent data.
            for (int i = 0; i < _worldCityList.Count; i++)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, _worldCityList[i].getCityId());
            }

            // One-shot callback: it is cleared after running, so it must be set again before each
            // request that expects it.
            if (this.reqCityListAction != null)
            {
                this.reqCityListAction();
                this.reqCityListAction = null;
            }
        }

        /// <summary>
        /// Seeds a city from static table data only when it has no entry yet; it never overwrites
        /// server data already stored.
        /// </summary>
        public void SetData(RefData.GrandMapCity _grandMapCity)
        {
            if (!this.worldCityDic.ContainsKey(_grandMapCity.Id))
            {
                WorldCityInfo worldCityInfo = new WorldCityInfo();
                worldCityInfo.SetData(_grandMapCity);
                this.worldCityDic[_grandMapCity.Id] = worldCityInfo;
            }
        }

		/// <summary>
		/// Maps a state to a fixed string; Normal, Close and any other value give an empty string.
		/// </summary>
		public string GetStateString(WorldCityState _state)
		{
			string result = string.Empty;
			switch (_state)
			 {
			 case WorldCityState.Normal:
				 break;
			 case WorldCityState.Battle:
				 result = "InBattle";
				 break;
			 case WorldCityState.Safe:
				 result = "InSafe";
				 break;
			 case WorldCityState.Close:
				 break;
			 case WorldCityState.Truce:
				 result = "ArmisticePeriod";
				 break;
			 default:
				 break;
			 }
			return result;
		}

        /// <summary>
        /// Returns true only if every listed sub-city that is known in worldCityDic is in the
        /// player's guild occupied list. Zero IDs are skipped, and unknown IDs are logged without
        /// affecting the result, so a city with no valid sub-cities gives true. When the tip is
        /// shown, it names all known sub-cities, not only the unoccupied ones.
        /// </summary>
        public bool IsOccupySubCity(WorldCityInfo _worldCityinfo, bool showReport = true)
        {
            bool isOccupy = true;
            List<string> list = new List<string>();

            for (int i = 0; i < _worldCityinfo.refData.SubCityIdLength; i++)
            {
                if (_worldCityinfo.refData.SubCityId(i) != 0)
                {
                    if (this.worldCityDic.ContainsKey(_worldCityinfo.refData.SubCityId(i)))
                    {
                        WorldCityInfo subCity = this.worldCityDic[_worldCityinfo.refData.SubCityId(i)];
                        list.Add(SLGLanguageSqlite.instance.getLanguage(subCity.refData.Name));
                        if (!Singleton<GuildMgr>.instance.guildOccupyCity.Contains(_worldCityinfo.refData.SubCityId(i)))
                        {
                            isOccupy = false;
                        }
                    }
                    else
                    {
                        Debug.LogError(string.Format("城市ID_{0}存在错误的附属城市ID ： {1}", _worldCityinfo.refData.Id, _worldCityinfo.refData.SubCityId(i)));
                    }
                }
            }
            if (showReport && !isOccupy)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityAttackFailBySubCity", list.ToArray()));
            }
            return isOccupy;
        }

		/// <summary>
		/// Turns the 1-based grid ID into a map coordinate and asks WorldMapResource for the
		/// player's own marches there in DefendCity status; the empty list created first is
		/// replaced by that result.
		/// </summary>
		public List<MarchInfo> GetCallBackTeam(WorldCityInfo _worldCityinfo, int _gridId)
		{
			List<MarchInfo> result = new List<MarchInfo>();
			Vector2 vector = Singleton<WorldMapCityMgr>.instance.GridIDToVector(_worldCityinfo, _gridId);
			result = Singleton<WorldMapResource>.instance.GetALLMarchingStatusMyPlayer((int)vector.x, (int)vector.y, MarchingStatus.DefendCity);
			return result;
		}

		/// <summary>
		/// The grid ID is 1-based, so grid 1 is gridInfoList[0]. The grid counts as full when
		/// playerTeamListNum equals playerTeamNum.
		/// </summary>
		public bool IsPlayerGarrisonFull(WorldCityInfo _worldCityinfo, int _gridId)
		{
			WorldCityGridInfo worldCityGridInfo = _worldCityinfo.gridInfoList[_gridId - 1];
			return worldCityGridInfo.playerTeamListNum == worldCityGridInfo.playerTeamNum;
		}

        /// <summary>
        /// Converts a 1-based grid ID into a map position. With the ID made 0-based as g, rows go
        /// toward negative x by g / Occupy and columns toward positive y by g % Occupy. For
        /// example, with Occupy 3 and grid 5, g is 4, the offset is (-1, 1), and the result is
        /// (PosX-1, PosY+1).
        /// </summary>
        public Vector2 GridIDToVector(WorldCityInfo _worldCityInfo, int _gridID)
        {
            _gridID--;
            Vector2 a = new Vector2((float)_worldCityInfo.refData.PosX, (float)_worldCityInfo.refData.PosY);
            Vector2 b = new Vector2((float)(-_gridID / _worldCityInfo.refData.Occupy), (float)(_gridID % _worldCityInfo.refData.Occupy));
            return a + b;
        }

        /// <summary>
        /// Reverses the offset part of GridIDToVector, taking an offset from the city origin rather
        /// than an absolute position. For example, with Occupy 3, the offset (-1, 1) gives 3*1+1+1
        /// = 5. The result is truncated by the int cast.
        /// </summary>
        public int VectorToGridID(WorldCityInfo _worldCityInfo, Vector2 _gridVec)
        {
            return (int)(_worldCityInfo.refData.Occupy * -_gridVec.x + _gridVec.y + 1f);
        }

        /// <summary>
        /// Owner ID 0 means unowned and gives the localized text; otherwise the result is
        /// "[code]name", e.g. code ABC and name Foo give "[ABC]Foo".
        /// </summary>
        public string GetBelongGuildString(WorldCityInfo _worldCityInfo)
        {
            if (_worldCityInfo.ownGuildId == 0L)
            {
                return SLGLanguageSqlite.instance.getLanguage("Unbelone");
            }
            else
            {
                return StringUtil.StringBuild(new object[]
                {
                    "[",
                    _worldCityInfo.guildCode,
                    "]",
                    _worldCityInfo.guildName
                });
            }
        }

        /// <summary>
        /// Same formatting as the city overload, but reads the owner fields of one grid.
        /// </summary>
        public string GetBelongGuildString(WorldCityGridInfo _gridInfo)
        {
            if (_gridInfo.ownGuildId == 0L)
            {
                return SLGLanguageSqlite.instance.getLanguage("Unbelone");
            }
            else
            {
                return StringUtil.StringBuild(new object[]
                {
                    "[",
                    _gridInfo.guildCode,
                    "]",
                    _gridInfo.guildName
                });
            }
        }

		/// <summary>
		/// A null city gives false without a tip. A main city or one of its sub-cities in truce is
		/// refused before the state switch.
		/// </summary>
		public bool CheckWorldCityAttack(WorldCityInfo _worldCityInfo)
        {
            if (_worldCityInfo == null)
            {
                return false;
            }
            if (this.mainCityList != null && this.mainCityList.Contains(_worldCityInfo.sid)
                && _worldCityInfo.state == WorldCityState.Truce)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArmisticePeriodTips1"));
                return false;
            }
			bool result = false;
			switch (_worldCityInfo.state)
			 {
			 case WorldCityState.Normal:
			 case WorldCityState.Battle:
                 // Checks run in order, and only the first failure shows a tip: the player has no
                 // guild; not all sub-cities are held (IsOccupySubCity shows its own tip); the
                 // guild level is below the city's limit; the city is already the player's
                 // guild's. Only when all pass is the result true.
                 if (Singleton<CharacterMgr>.instance.GuildId == 0L)
                 {
                     SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityAttackFailBySinglePlayer"));
                 }
                 else if (this.IsOccupySubCity(_worldCityInfo))
                 {
                     if (Singleton<GuildMgr>.instance.guildInfo.guildLevel < _worldCityInfo.refData.GuildLevelLimit)
                     {
                         SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityAttackFailByGuildLevelLimit", _worldCityInfo.refData.GuildLevelLimit));
                     }
                     else
                     {
                         if (_worldCityInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
                         {
                             SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityAttackFailByRelationship"));
                         }
                         else
                         {
                             result = true;
                         }
                     }
                 }
				 break;
			 case WorldCityState.Safe:
				 SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityAttackFailBySafe"));
				 break;
			 case WorldCityState.Truce:
				 SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArmisticePeriodTips1"));
				 break;
			 // Close and any other state return false without showing a tip.
			 default:
				 break;
			 }
			return result;
		}

		/// <summary>
		/// Allows garrisoning a 1-based grid only when it belongs to the player's guild, still has
		/// room, and the player holds at least one WarToken. The checks run in that order and stop
		/// at the first failure.
		/// </summary>
		public bool CheckWorldCityGarrison(WorldCityInfo _worldCityInfo, int _gridId)
		{
            if (_worldCityInfo == null)
            {
                return false;
            }
			bool result = false;
			WorldCityGridInfo worldCityGridInfo = _worldCityInfo.gridInfoList[_gridId - 1];

			if (Singleton<CharacterMgr>.instance.GuildId != worldCityGridInfo.ownGuildId)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityGarrisonFailByRelationship"));
			}
			else if (this.IsPlayerGarrisonFull(_worldCityInfo, _gridId))
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityGarrisonFailByTeamFull"));
			}
			else if (Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.WarToken) == 0)
			{
				// With no WarToken this calls GetMinResBundleId for that item type instead of a
				// tip, and the result stays false.
				Singleton<ItemMgr>.instance.GetMinResBundleId(RefData.EnumItemType.WarToken, true);
			}
			else
			{
				result = true;
			}
			return result;
		}

        /// <summary>
        /// Plain Euclidean distance, e.g. (0,0) to (3,4) gives 5.
        /// </summary>
        private float GetDistance(Vector2 _one, Vector2 _two)
        {
            return Mathf.Sqrt((_one.x - _two.x) * (_one.x - _two.x) + (_one.y - _two.y) * (_one.y - _two.y));
        }

        /// <summary>
        /// Uses the last map centre stored by WorldMapMgr as the reference point.
        /// </summary>
        public Vector2 GetNearWorldCity()
        {
            return this.GetNearWorldCity(Singleton<WorldMapMgr>.instance.lastCenterCoordinate);
        }

        /// <summary>
        /// Returns the position of the nearest known city. Ties keep the first city found because
        /// the comparison is strict. If worldCityDic is empty, the input vector itself is returned.
        /// disSquare holds the smallest plain distance so far.
        /// </summary>
        public Vector2 GetNearWorldCity(Vector2 _vec)
        {
            List<WorldCityInfo> worldCityList = new List<WorldCityInfo>(this.worldCityDic.Values);
            float disSquare = float.MaxValue;
            Vector2 vector2 = _vec;
            for (int i = 0; i < worldCityList.Count; i++)
            {
                WorldCityInfo worldCityInfo = worldCityList[i];
                Vector2 posVec = new Vector2((float)worldCityInfo.refData.PosX, (float)worldCityInfo.refData.PosY);
                float dis = this.GetDistance(_vec, posVec);
                if (disSquare > dis)
                {
                    disSquare = dis;
                    vector2 = posVec;
                }
            }
            return vector2;
        }

        /// <summary>
        /// Uses the character's own position as the reference point.
        /// </summary>
        public Vector2 GetNearCanVisitWorldCity()
        {
            return this.GetNearCanVisitWorldCity(Singleton<CharacterMgr>.instance.Pos);
        }

        /// <summary>
        /// The no-visit list is rebuilt from GeneralTable on every call. The first pass looks only
        /// at cities owned by the player's guild and ignores that list; unowned cities are skipped,
        /// so a player without a guild finds nothing here.
        /// </summary>
        public Vector2 GetNearCanVisitWorldCity(Vector2 _vec)
        {
            List<WorldCityInfo> worldCityList = new List<WorldCityInfo>(this.worldCityDic.Values);
            float disSquare = float.MaxValue;
            Vector2 vector2 = Vector2.one * -1f;
            this.noVisitCityList.Clear();
            for (int i = 0; i < RefData.GeneralTable.Instance.NoVisitCityListLength; i++)
            {
                this.noVisitCityList.Add(RefData.GeneralTable.Instance.NoVisitCityList(i));
            }
            for (int i = 0;i< worldCityList.Count; i++)
            {
                WorldCityInfo worldCityInfo = worldCityList[i];
                if (worldCityInfo.ownGuildId == 0L)
                    continue;
                if (worldCityInfo.ownGuildId != Singleton<CharacterMgr>.instance.GuildId)
                    continue;
                Vector2 posVec = new Vector2((float)worldCityInfo.refData.PosX, (float)worldCityInfo.refData.PosY);
                float dis = this.GetDistance(_vec, posVec);
                if (disSquare > dis)
                {
                    disSquare = dis;
                    vector2 = posVec;
                }
            }
            // Fallback when the first pass found nothing: any owned city not on the no-visit list.
            // If that also finds none, the (-1, -1) sentinel is returned.
            if (vector2 == Vector2.one * -1f)
            {
                for (int i = 0; i < worldCityList.Count; i++)
                {
                    WorldCityInfo worldCityInfo = worldCityList[i];
                    if (worldCityInfo.ownGuildId == 0L)
                        continue;
                    if (this.noVisitCityList.Contains(worldCityInfo.refData.Id))
                        continue;
                    Vector2 posVec = new Vector2((float)worldCityInfo.refData.PosX, (float)worldCityInfo.refData.PosY);
                    float dis = this.GetDistance(_vec, posVec);
                    if (disSquare > dis)
                    {
                        disSquare = dis;
                        vector2 = posVec;
                    }
                }
            }
            return vector2;
        }

        /// <summary>
        /// Seconds left until the state target set by RecCommonInfo, or 0 once that time has
        /// passed. For example, a target 90 s ahead gives 90.
        /// </summary>
        public int GetStateRemainTime()
        {
            DateTime currentTime = TimeUtil.GetCurrentTimeByClient();
            int remainSecond = this.stateTargetTime > currentTime ? (int)TimeUtil.GetDeltaTimeInSeconds(this.stateTargetTime, currentTime) : 0;
            return remainSecond;
        }

        /// <summary>
        /// An ID of -1 means the city last stored in curCityID. The result is true if the uid is
        /// arranged in any reward slot of that city, and false for a city without slots.
        /// </summary>
        public bool GetExistAward(long _uid, int _cityId = -1)
        {
            if (_cityId == -1)
            {
                _cityId = this.curCityID;
            }
            bool isExist = false;
            if (this.awardList != null && this.awardList.ContainsKey(_cityId))
            {
                for (int i = 0; i < this.awardList[_cityId].Count; i++)
                {
                    WorldCityAwardInfo worldCityAwardInfo = this.awardList[_cityId][i];
                    isExist = worldCityAwardInfo.arrangeList.Contains(_uid);
                    if (isExist)
                    {
                        return isExist;
                    }
                }
            }
            return isExist;
        }

		/// <summary>
		/// True as soon as any hegemony area still has an unclaimed gift.
		/// </summary>
		public bool GetHegemonyRed()
		{
            foreach (var iter in this.cityHegemonyDic.Values)
            {
                if (iter.hasGift)
                {
                    return true;
                }
            }
            return false;
		}

        /// <summary>
        /// Requests the first-damage rank only for known cities not yet requested, or for cities
        /// that have an owner but no first guild recorded. curCityID is set before sending so the
        /// reply can be matched to this city.
        /// </summary>
        public void ReqWorldCityRankList(int _cityId)
        {
            if (this.worldCityDic.ContainsKey(_cityId))
            {
                WorldCityInfo worldCityInfo = this.worldCityDic[_cityId];
                if (!worldCityInfo.hasReq || (worldCityInfo.firstGuildId == 0L && worldCityInfo.ownGuildId != 0L))
                {
                    this.curCityID = _cityId;
                    WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_040_GetCityFirstDamageRank(_cityId));
                }
            }
        }

        public void ReqWorldCityCommonInfo()
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_041_GetCityCommonInfo());
        }

        /// <summary>
        /// Stores the city ID first because RecAwardList writes the reply into the slots of
        /// curCityID.
        /// </summary>
        public void ReqWorldCityAwardInfo(int _serverId, int _cityId)
        {
            this.curCityID = _cityId;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_042_WorldCityAwardInfo(_serverId, _cityId));
        }

        /// <summary>
        /// Sends the currently selected uids in selectUidLIst along with the slot index.
        /// </summary>
        public void ReqWorldCityGiveAward(int _serverId, int _cityId, int _awardIndex)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_043_WorldCityGiveAward(_serverId, _cityId, _awardIndex, this.selectUidLIst));
        }

        /// <summary>
        /// Replaces all reward state with fresh slots for each main city. Capitals use the
        /// CapitalReward columns and other cities the CityReward columns; each slot starts with
        /// remainTimes equal to totalTimes. A main city missing from the city table gets an empty
        /// slot list.
        /// </summary>
        public void ClearAwardList()
        {
            this.awardList = new Dictionary<int, List<WorldCityAwardInfo>>();
            for (int i = 0; i < DmConstant.WorldCityMainList.Count; i++)
            {
                int cityID = DmConstant.WorldCityMainList[i];
                this.awardList[cityID] = new List<WorldCityAwardInfo>();
                if (RefData.GrandMapCityTable.ContainsKey(cityID))
                {
                    RefData.GrandMapCity refData = RefData.GrandMapCityTable.GrandMapCitysByKey(cityID);
                    if (refData.CityType == RefData.EnumCityType.Capital)
                    {
                        for (int j = 0; j < RefData.GeneralTable.Instance.CapitalRewardNumLength; j++)
                        {
                            WorldCityAwardInfo worldCityAwardInfo = new WorldCityAwardInfo();
                            worldCityAwardInfo.totalTimes = worldCityAwardInfo.remainTimes = RefData.GeneralTable.Instance.CapitalRewardNum(j);
                            worldCityAwardInfo.arrangeList = new List<long>();
                            // The ID column is read by the same index as the count column; when it
                            // is shorter, the error is logged and rewardId keeps its default.
                            if (RefData.GeneralTable.Instance.CapitalRewardIdLength > j)
                            {
                                worldCityAwardInfo.rewardId = RefData.GeneralTable.Instance.CapitalRewardId(j);
                            }
                            else
                            {
                                Debug.LogError("General表CapitalRewardId长度和CapitalRewardNum不匹配");
                            }
                            this.awardList[cityID].Add(worldCityAwardInfo);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < RefData.GeneralTable.Instance.CityRewardNumLength; j++)
                        {
                            WorldCityAwardInfo worldCityAwardInfo = new WorldCityAwardInfo();
                            worldCityAwardInfo.totalTimes = worldCityAwardInfo.remainTimes = RefData.GeneralTable.Instance.CityRewardNum(j);
                            worldCityAwardInfo.arrangeList = new List<long>();
                            if (RefData.GeneralTable.Instance.CityRewardIdLength > j)
                            {
                                worldCityAwardInfo.rewardId = RefData.GeneralTable.Instance.CityRewardId(j);
                            }
                            else
                            {
                                Debug.LogError("General表CityRewardId长度和CityRewardNum不匹配");
                            }
                            this.awardList[cityID].Add(worldCityAwardInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the reply into the slots of curCityID, so ReqWorldCityAwardInfo must have set
        /// that city. Slot indexes beyond the slot list are ignored.
        /// </summary>
        public void RecAwardList(List<GC2GS.GC2GS_WorldCityAward> _awardList)
        {
            if (_awardList == null)
            {
                return;
            }
            if (this.awardList == null || !this.awardList.ContainsKey(this.curCityID))
            {
                return;
            }
            for (int i = 0; i < _awardList.Count; i++)
            {
                GC2GS.GC2GS_WorldCityAward GC2GS_WorldCityAward = _awardList[i];
                int awardIndex = GC2GS_WorldCityAward.getAwardIndex();
                if (this.awardList[this.curCityID].Count > awardIndex)
                {
                    WorldCityAwardInfo worldCityAwardInfo = this.awardList[this.curCityID][awardIndex];
                    if (worldCityAwardInfo.playerList == null)
                    {
                        worldCityAwardInfo.playerList = new List<WorldCityAwardPlayerInfo>();
                    }
                    if (worldCityAwardInfo.arrangeList == null)
                    {
                        worldCityAwardInfo.arrangeList = new List<long>();
                    }
                    // A uid already arranged in a slot is skipped, so repeated replies do not add
                    // the same player twice. Each new uid adds one player entry and lowers
                    // remainTimes by one; e.g. a slot with 3 times and 2 new uids is left with 1.
                    if (!worldCityAwardInfo.arrangeList.Contains(GC2GS_WorldCityAward.getUid()))
                    {
                        worldCityAwardInfo.arrangeList.Add(GC2GS_WorldCityAward.getUid());
                        WorldCityAwardPlayerInfo wordCityAwardPlayerInfo = new WorldCityAwardPlayerInfo();
                        wordCityAwardPlayerInfo.SetData(GC2GS_WorldCityAward);
                        worldCityAwardInfo.playerList.Add(wordCityAwardPlayerInfo);
                        worldCityAwardInfo.remainTimes--;
                    }
                }
            }
            // One-shot callback run after the award data is applied, then cleared.
            if (this.reqAction != null)
            {
                this.reqAction();
                this.reqAction = null;
            }
        }

        /// <summary>
        /// Sets the capital battle type and turns the state countdown into an absolute time on the
        /// client clock. For example, a CD of 120 s gives a target 120 s from now. It then updates
        /// each listed city and sends one state-type message after all of them.
        /// </summary>
        public void RecCommonInfo(GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfoRes _msg)
        {
            this.battleType = (WorldCityBattleType)_msg.getCapitalState();
            this.stateTargetTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_msg.getStateCD());
            for (int i = 0; i < _msg.getCityList().Count; i++)
            {
                WorldCityInfo worldCityInfo;
                if (this.worldCityDic.ContainsKey(_msg.getCityList()[i].getCityId()))
                {
                    worldCityInfo = this.worldCityDic[_msg.getCityList()[i].getCityId()];
                }
                else
                {
                    Debug.LogError("05-41协议下发了不存在的世界城市ID : " + _msg.getCityList()[i].getCityId());
                    worldCityInfo = new WorldCityInfo();
                    this.worldCityDic[_msg.getCityList()[i].getCityId()] = worldCityInfo;
                }
                worldCityInfo.SetData(_msg.getCityList()[i]);
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_STATETYPE, null);
        }

		/// <summary>
		/// Replaces all hegemony areas with the reply, keyed by areaType. If two entries share an
		/// area type, the later one wins.
		/// </summary>
		public void Recv_005_053_GetCityHegemonyStateRes(GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyStateRes _msg)
		{
            this.cityHegemonyDic.Clear();
            for (int i = 0; i < _msg.getStateList().Count; i++)
            {
                CityHegemonyInfo cityHegemonyInfo = new CityHegemonyInfo();
                cityHegemonyInfo.SetData(_msg.getStateList()[i]);
                int cityHegemonyID = cityHegemonyInfo.areaType;
                if (!this.cityHegemonyDic.ContainsKey(cityHegemonyID))
                {
                    this.cityHegemonyDic.Add(cityHegemonyID, cityHegemonyInfo);
                }
                else
                {
                    this.cityHegemonyDic[cityHegemonyID] = cityHegemonyInfo;
                }
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY, null);
		}

		/// <summary>
		/// On result code 0, the area's gift is marked as taken and the reward items are shown. The
		/// area must already be in cityHegemonyDic, since the indexer throws for a missing key.
		/// </summary>
		public void Recv_005_054_GetArenaOpenGiftRes(GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGiftRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
                int cityHegemonyID = _msg.getAreanId();
                this.cityHegemonyDic[cityHegemonyID].hasGift = false;
                _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance.EnterScene(Singleton<ItemMgr>.instance.GetItemRewardList(_msg.getItemList()), null);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD, null);
			}
		}

        /// <summary>
        /// Only state 1 is handled: a known area is set to Opening. The open message is sent even
        /// when the area is not in cityHegemonyDic.
        /// </summary>
        public void Recv_005_058_WorldAreaOpenNotify(GC2GS.p005_WorldCityOp.GC2GS_005_058_WorldAreaOpenNotify _msg)
        {
            int cityHegemonyID = _msg.getAreaId();
            if (_msg.getState() == 1)
            {
                CityHegemonyInfo cityHegemonyInfo;
                if (this.cityHegemonyDic.TryGetValue(cityHegemonyID, out cityHegemonyInfo))
                {
                    cityHegemonyInfo.state = CityHegemonyState.Opening;
                }
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_OPEN, cityHegemonyID);
            }
        }

        /// <summary>
        /// All cities keyed by city ID; filled from the table seed and from server lists.
        /// </summary>
        private Dictionary<int, WorldCityInfo> worldCityDic;

        /// <summary>
        /// Sub-city ID to the ID of its parent city, built once in the constructor.
        /// </summary>
        public Dictionary<int, int> belongCityDic;

        /// <summary>
        /// Owning guild ID to summed city PowerValue, rebuilt on every brief sync and re-added
        /// highest first.
        /// </summary>
        public Dictionary<long, int> guildPowerDic;

        /// <summary>
        /// Main city ID to its ordered reward slots; the slot index matches the award index in the
        /// protocol.
        /// </summary>
        public Dictionary<int, List<WorldCityAwardInfo>> awardList;

        public List<long> selectUidLIst;

        /// <summary>
        /// Hegemony area type to its info; its remainTime is counted down by OnUpdateSeconds.
        /// </summary>
        public Dictionary<int, CityHegemonyInfo> cityHegemonyDic;

        public WorldCityBattleType battleType { get; private set; }

        public Action reqAction;

        /// <summary>
        /// Main cities plus their sub-cities, used to block attacks on these cities during truce.
        /// </summary>
        public List<int> mainCityList;

        /// <summary>
        /// Absolute client time at which the current capital state ends; read by
        /// GetStateRemainTime.
        /// </summary>
        private DateTime stateTargetTime;

        /// <summary>
        /// Cities found owned at the last brief sync, so the next sync can clear their owner fields
        /// first.
        /// </summary>
        private List<int> ownGuildCityList;

        /// <summary>
        /// City that the last request referred to; RecAwardList and GetExistAward's default rely on
        /// it.
        /// </summary>
        public int curCityID;

        public int curGridID;

        public Action reqCityListAction;

        private List<int> noVisitCityList;

        public List<GC2GS.p005_WorldCityOp.WorldCityRecordInfo> miniReportList;
    }
}

/*
 * Builds the rows of a scrolling radar list of monsters, resources or other players taken from
 * WorldMapResource. subWndItemInit records the search and sort type, then calls the matching
 * SetData overload. That overload filters and sorts entries into one of three lists and sets the
 * item count, and _refreshItemwnd then copies the entry at each index into its row. Filtering uses
 * a fixed table of int-keyed rules built once in InitShowRule, plus a byte array parallel to its
 * keys in which 1 turns a rule on. Each rule has a tier, and an entry must match an enabled rule
 * in every tier; when any rule is on, CheckCondition rewrites the array so that a tier with
 * nothing enabled counts as all enabled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using XLua;

namespace SLGGame
{
    public class GUIWndRadarGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoRadarGridItem,GUIMonoRadarGrid,GUIWndRadarGridItem>
    {
        /// <summary>
        /// Selects which of the three lists _refreshItemwnd reads; it is set in subWndItemInit.
        /// </summary>
        private RadarSearchType radarType;
        private List<GC2GS.GC2GS_WorldCityUserInfo> userList;
        private List<MonsterInfo> monsterList;
        private List<ResourceInfo> resList;
    
        /// <summary>
        /// Read by the sort comparers, so it must be set before SetData runs.
        /// </summary>
        private RadarSortType radarSortType;
        /// <summary>
        /// Filter rules keyed 0 to 30, monster rules first and then resource rules; keys are
        /// contiguous, and within each group every tier-1 rule comes before every tier-2 rule.
        /// </summary>
        private Dictionary<int, RadarShowRule> radarShowRuleDic;
        /// <summary>
        /// Number of monster rules (17), which is also the first resource key.
        /// </summary>
        private int monsterRuleLen;
        /// <summary>
        /// maxMonsterLv and maxResourceLv hold the highest tier of each group (2 after
        /// InitShowRule); an entry is kept only once it matches a rule of that tier.
        /// </summary>
        private int maxMonsterLv = 1;
        private int maxResourceLv = 1;
    
        public GUIWndRadarGrid(GUIMonoRadarGrid _wnd): base(_wnd)
        {
            
		}
    	
    	protected override GUIWndRadarGridItem _createItemWnd(GUIMonoRadarGridItem _itemMono)	
    	{
    		return new GUIWndRadarGridItem( _itemMono);
    	}
    
        /// <summary>
        /// Hands the row the entry at the same index of the list chosen by radarType; an index past
        /// that list's end leaves the row as it was.
        /// </summary>
        protected override void _refreshItemwnd(GUIWndRadarGridItem _itemWnd, int _itemIdx)
        {
            switch (radarType)
            {
                case RadarSearchType.Monster:
                    if (_itemIdx >= monsterList.Count)
                    {
                        return;
                    }
                    _itemWnd.SetData(monsterList[_itemIdx]);
                    break;
                case RadarSearchType.Resource:
                    if (_itemIdx >= resList.Count)
                    {
                        return;
                    }
                    _itemWnd.SetData(resList[_itemIdx]);
                    break;
                case RadarSearchType.Player:
                    if (_itemIdx >= userList.Count)
                    {
                        return;
                    }
                    _itemWnd.SetData(userList[_itemIdx]);
                    break;
            }
        }
    
        /// <summary>
        /// The lists and the rule table are created only when wnd exists; otherwise they stay null.
        /// </summary>
        protected override void _onWndInitDone() 
        {   
            if (null == wnd)
            {
                return;
            }

            userList = new List<GC2GS.GC2GS_WorldCityUserInfo>();
            monsterList = new List<MonsterInfo>();
            resList = new List<ResourceInfo>();
            InitShowRule();
        }


        protected override void _onShowWnd() 
        {
        }
        
        protected override void _onHideWnd() 
        {
        }
        
        /// <summary>
        /// Empties the lists but keeps the rule table, which only _onDiscard drops.
        /// </summary>
        protected override void _onReset() 
        {
            if (null != userList)
            {
                userList.Clear();
            }
            if (null != monsterList)
            {
                monsterList.Clear();
            }
            if (null != resList)
            {
                resList.Clear();
            }
        }
        
        /// <summary>
        /// Each member is checked for null first, so a repeat call does nothing more.
        /// </summary>
        protected override void _onDiscard()
        {
            if (null != userList)
            {
                userList.Clear();
                userList = null;
            }
            if (null != monsterList)
            {
                monsterList.Clear();
                monsterList = null;
            }
            if (null != resList)
            {
                resList.Clear();
                resList = null;
            }
            if (null != radarShowRuleDic)
            {
                radarShowRuleDic.Clear();
                radarShowRuleDic = null;
            }
        }
        
        /// <summary>
        /// count is the next free key, so rules are numbered in insertion order: monster ranks
        /// Normal and Elite at 0-1 (tier 1), monster levels 1-15 at 2-16 (tier 2), resource types
        /// at 17-20 (tier 1), and resource levels 1-10 at 21-30 (tier 2). The scanners only notice
        /// a new tier when the level changes between neighbouring keys, so this ordering must be
        /// kept.
        /// </summary>
        private void InitShowRule()
        {
            radarShowRuleDic = new Dictionary<int, RadarShowRule>();
            int count = 0;
            RadarShowRule tempShowRule = new RadarShowRule();
            tempShowRule.field = "rank";
            tempShowRule.value = "Normal";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            tempShowRule = new RadarShowRule();
            tempShowRule.field = "rank";
            tempShowRule.value = "Elite";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            for (int i = 1; i <= 15; ++i)
            {
                tempShowRule = new RadarShowRule();
                tempShowRule.field = "level";
                // Level rules compare text, so the value is the decimal string of i, for example
                // "7" for i = 7.
                tempShowRule.value = "" + i;
                tempShowRule.rather = "=";
                tempShowRule.level = 2;
                radarShowRuleDic[count++] = tempShowRule;
            }
            maxMonsterLv = 2;
            // Taken after the monster rules: 2 + 15 = 17.
            monsterRuleLen = count;
            tempShowRule = new RadarShowRule();
            tempShowRule.field = "type";
            tempShowRule.value = "Farmland";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            tempShowRule = new RadarShowRule();
            tempShowRule.field = "type";
            tempShowRule.value = "Sawmill";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            tempShowRule = new RadarShowRule();
            tempShowRule.field = "type";
            tempShowRule.value = "Quarry";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            tempShowRule = new RadarShowRule();
            tempShowRule.field = "type";
            tempShowRule.value = "Smelters";
            tempShowRule.rather = "=";
            tempShowRule.level = 1;
            radarShowRuleDic[count++] = tempShowRule;
            for (int i = 1; i <= 10; ++i)
            {
                tempShowRule = new RadarShowRule();
                tempShowRule.field = "level";
                tempShowRule.value = "" + i;
                tempShowRule.rather = "=";
                tempShowRule.level = 2;
                radarShowRuleDic[count++] = tempShowRule;
            }
            maxResourceLv = 2;
        }
    
        /// <summary>
        /// Applies one rule to a property value already turned into text. "=" is an ordinal string
        /// match, while "&gt;" and "&lt;" parse both sides as int, which throws on text that is not
        /// a number. Any other operator logs an error, and the rule does not match.
        /// </summary>
        private bool CompareShowRule(string _value, RadarShowRule _rule)
        {
            switch (_rule.rather)
            {
                case "=":
                    return _value.Equals(_rule.value);
                case ">":
                    return int.Parse(_value) > int.Parse(_rule.value);
                case "<":
                    return int.Parse(_value) < int.Parse(_rule.value);
                default:
                    UnityEngine.Debug.LogError(StringUtil.StringBuild(new object[] { "显示规则比较符号填入错误" }));
                    break;
            }
            return false;
        }
    
        /// <summary>
        /// Rewrites _showArray in place for the chosen group. If any rule of the group is on, every
        /// rule of a tier with none on is switched on, so SetData treats an empty tier as no
        /// restriction. Example for monsters, with both ranks off and level 3 on: keys 0 and 1 are
        /// queued as an unmet tier 1 and copied to the result at the tier change to key 2. Key 4 is
        /// on in the last tier, so the loop stops, and keys 0 and 1 become 1. Players have no
        /// rules, so nothing is done for them.
        /// </summary>
        public void CheckCondition(RadarSearchType _searchType,byte[] _showArray)
        {
            
            if (_searchType == RadarSearchType.Player)
            {
                return;
            }
            int start = 0;
            bool isFind = false; // 优先满足当前等级是否找到
            bool isLevel = false;//再满足拥有当前等级条件的情况下 下级是否存在
            int tempLevel = 1;
            int end = 0;
            int length = 0;
            List<int> tempIdxList = new List<int>();
            List<int> resultIdxList = new List<int>();
            switch (_searchType)
            {
                case RadarSearchType.Monster:
                    start = 0;
                    end = maxMonsterLv;
                    length = monsterRuleLen; break;
                case RadarSearchType.Resource:
                    start = monsterRuleLen;
                    end = maxResourceLv;
                    length = radarShowRuleDic.Count; break;
            }
            // end is the group's last tier; start and length bound the group's keys.
            for (int j = start; j < length; ++j)
            {
                // Stops early if _showArray is shorter than the group, so keys past its end are
                // neither checked nor switched on.
                if (j >= _showArray.Length|| j >= radarShowRuleDic.Count)
                {
                    break;
                }
                if (radarShowRuleDic.ContainsKey(j))
                {
                    //优先满足级别条件筛选
                    if (radarShowRuleDic[j].level != tempLevel)
                    {
                        tempLevel = radarShowRuleDic[j].level;
                        if (!isFind)//如果不满足当前级别条件 则将之前的条件加入筛选条件中
                        {
                            resultIdxList.AddRange(tempIdxList);
                        }
                        tempIdxList.Clear();
                        isFind = false;
                    }
                    else if (isFind)//如果当前已经满足上一个级别条件 则跳过当前循环
                    {
                        continue;
                    }
                    // isLevel records that the group has at least one rule on. Reaching an on rule
                    // in the last tier ends the scan, since that tier then needs no change.
                    if (_showArray[j] == 1)
                    {
                        isLevel = true;
                        isFind = true;
                        if (tempLevel == end)
                        {
                            break;
                        }
                    }
                    else
                    {
                        tempIdxList.Add(j);
                    }
                }
            }
            // Closes the last tier scanned, because no later tier change will do it.
            if (!isFind)
            {
                resultIdxList.AddRange(tempIdxList);
            }
            // With no rule on anywhere, the array is left untouched.
            if (isLevel)
            {
                for (int j = 0; j < resultIdxList.Count; ++j)
                {
                    _showArray[resultIdxList[j]] = 1;
                }
            }
        }
    
        /// <summary>
        /// Rebuilds monsterList from the monster dictionary. When showSimulateMonster() is true,
        /// the simulated monster is first written into the passed dictionary itself, so it is
        /// filtered and sorted like the rest.
        /// </summary>
        private void SetData(Dictionary<UnityEngine.Vector2, MonsterInfo> _monsterDic,byte[] _showArray)
        {
            monsterList.Clear();
            List<KeyValuePair<UnityEngine.Vector2, MonsterInfo>> tempList = new List<KeyValuePair<UnityEngine.Vector2, MonsterInfo>>();
            if (WorldMapResource.instance.showSimulateMonster())
            {
                _monsterDic[WorldMapResource.instance.simulateMonsterVec] = WorldMapResource.instance.simulateMonster;
            }
            foreach (var v in _monsterDic)
            {
                bool isLevel = false;//再满足拥有当前等级条件的情况下 下级是否存在
                int tempLevel = 1;
                // Walks the monster rules in key order. Tier 1 must be matched before the scan
                // leaves it, or the monster is dropped. Within a tier, rules after the first match
                // are skipped, so a monster is added at most once. Example: an Elite level-7
                // monster with keys 1 and 8 on matches key 1 in tier 1 and key 8 in tier 2, and is
                // added.
                for (int j = 0; j < monsterRuleLen; ++j)
                {
                    if (j >= _showArray.Length || j >= radarShowRuleDic.Count)
                    {
                        break;
                    }
                    if (radarShowRuleDic.ContainsKey(j))
                    {
                        //优先满足级别条件筛选
                        if (radarShowRuleDic[j].level != tempLevel)
                        {
                            tempLevel = radarShowRuleDic[j].level;
                            if (!isLevel)
                            {
                                break;
                            }
                            else
                            {
                                isLevel = false;
                            }
                        }
                        else if (isLevel)//如果当前已经满足上一个级别条件 则跳过当前循环
                        {
                            continue;
                        }
                        if (_showArray[j] == 1)
                        {
                            // The rule's field names a property of GrandMapMonster, found by
                            // case-insensitive name through reflection. Its value on the monster's
                            // MonsterRef is turned into text and compared, and a field with no
                            // matching property never matches.
                            foreach (var t in typeof(SLGGame.RefData.GrandMapMonster).GetProperties())
                            {
                                if (t.Name.ToLower().Equals(radarShowRuleDic[j].field.ToLower()))
                                {
                                    if(CompareShowRule(t.
                                        GetValue(v.Value.MonsterRef,null).ToString()
                                        ,radarShowRuleDic[j]))
                                    {
                                        // Only a match in the last tier adds the entry; a match in
                                        // an earlier tier just lets the scan go on.
                                        if (tempLevel == maxMonsterLv)
                                        {
                                            tempList.Add(v);
                                        }
                                        isLevel = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Orders by the simulated monster first (when shown), then Level in the direction
            // chosen by radarSortType, then distance from the entry's key to the character's
            // position, then MonsterRef.Id. Sort types other than the two level ones skip the
            // level step.
            tempList.Sort((s1, s2) =>
            {
                int tempInt = 0;
                if (WorldMapResource.instance.showSimulateMonster())
                {
                    //特殊怪始终排第一
                    var s1Int = s1.Value.Pos == WorldMapResource.instance.simulateMonsterVec ? -1 : 1;
                    // Gives -1 for the simulated monster's position and 1 for any other, so
                    // comparing the two puts it ahead of all others.
                    var s2Int = s2.Value.Pos == WorldMapResource.instance.simulateMonsterVec ? -1 : 1;
                    tempInt = s1Int.CompareTo(s2Int);
                }
                if (tempInt == 0)
                {
                    switch (radarSortType)
                    {
                        case RadarSortType.LevelDesc: tempInt = s1.Value.MonsterRef.Level.CompareTo(s2.Value.MonsterRef.Level); break;
                        case RadarSortType.LevelAsc: tempInt = s2.Value.MonsterRef.Level.CompareTo(s1.Value.MonsterRef.Level); break;
                    }
                }
                if (tempInt == 0)
                {
                    float s1Float = GetDistance(s1.Key, CharacterMgr.instance.Pos);
                    float s2Float = GetDistance(s2.Key, CharacterMgr.instance.Pos);
                    tempInt = s1Float.CompareTo(s2Float);
                }
                if(tempInt == 0)
                {
                    tempInt = s1.Value.MonsterRef.Id.CompareTo(s2.Value.MonsterRef.Id);
                }
                return tempInt;
            });
            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = tempList[i];
                var value = item.Value;
                monsterList.Add(value);
            }
            setItemCount(monsterList.Count);
        }
    
        /// <summary>
        /// Runs the same scan as the monster overload, but over resource keys from monsterRuleLen
        /// upward. It matches against GrandMapResource properties of SourceRef and keeps entries
        /// that match a rule of tier maxResourceLv. Example: with keys 19 and 24 on, a resource
        /// whose type and level properties read as "Quarry" and "4" is kept.
        /// </summary>
        private void SetData(Dictionary<UnityEngine.Vector2, ResourceInfo> _resourceDic, byte[] _showArray)
        {
            resList.Clear();
            List<KeyValuePair<UnityEngine.Vector2, ResourceInfo>> tempList = new List<KeyValuePair<UnityEngine.Vector2, ResourceInfo>>();
            
            foreach (var v in _resourceDic)
            {
                bool isLevel = false;//再满足拥有当前等级条件的情况下 下级是否存在
                int tempLevel = 1;
                for (int j = monsterRuleLen; j < _showArray.Length && j < radarShowRuleDic.Count; ++j)
                {
                    if(radarShowRuleDic.ContainsKey(j))
                    {
                        //优先满足级别条件筛选
                        if (radarShowRuleDic[j].level != tempLevel)
                        {
                            tempLevel = radarShowRuleDic[j].level;
                            if (!isLevel)
                            {
                                break;
                            }
                            else
                            {
                                isLevel = false;
                            }
                        }
                        else if (isLevel)//如果当前已经满足上一个级别条件 则跳过当前循环
                        {
                            continue;
                        }
                        if (_showArray[j] == 1)
                        {
                            foreach (var t in typeof(SLGGame.RefData.GrandMapResource).GetProperties())
                            {
                                if (t.Name.ToLower().Equals(radarShowRuleDic[j].field.ToLower()))
                                {
                                    if(CompareShowRule(t.
                                        GetValue(v.Value.SourceRef,null).ToString()
                                        ,radarShowRuleDic[j]))
                                    {
                                        if (tempLevel == maxResourceLv)
                                        {
                                            tempList.Add(v);
                                        }
                                        isLevel = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Level order follows radarSortType; ties fall back to distance from the character's
            // position, then SourceRef.Type.
            tempList.Sort((s1, s2) => {
                int tempInt = 0;
                switch (radarSortType)
                {
                    case RadarSortType.LevelDesc: tempInt = s1.Value.SourceRef.Level.CompareTo(s2.Value.SourceRef.Level); break;
                    case RadarSortType.LevelAsc: tempInt = s2.Value.SourceRef.Level.CompareTo(s1.Value.SourceRef.Level); break;
                }
                if (tempInt == 0)
                {
                    float s1Float = GetDistance(s1.Key, CharacterMgr.instance.Pos);
                    float s2Float = GetDistance(s2.Key, CharacterMgr.instance.Pos);
                    tempInt = s1Float.CompareTo(s2Float);
                }
                if(tempInt==0)
                {
                    tempInt = s1.Value.SourceRef.Type.CompareTo(s2.Value.SourceRef.Type);
                }
                return tempInt;
            });
            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = tempList[i];
                var value = item.Value;
                resList.Add(value);
            }
            setItemCount(resList.Count);
        }
    
        /// <summary>
        /// Lists every player from the user dictionary except the player's own city, whose entry at
        /// the character's position is removed only when its uid equals PlayerId. There are no
        /// filter rules for players.
        /// </summary>
        private void SetData(Dictionary<UnityEngine.Vector2, GC2GS.GC2GS_WorldCityUserInfo> _userDic)
        {
            userList.Clear();
            List<UnityEngine.Vector2> keys = new List<UnityEngine.Vector2>(_userDic.Keys);
            if (keys.Contains(CharacterMgr.instance.Pos)&& _userDic[CharacterMgr.instance.Pos].getUid() == CharacterMgr.instance.PlayerId)
            {
                keys.Remove(CharacterMgr.instance.Pos);
            }
            for (int i = 0; i < keys.Count; ++i)
            {
                var item = _userDic[keys[i]];
                userList.Add(item);
            }
            // Higher castle level comes first (s2 is compared to s1), then the city nearer to the
            // character's position.
            userList.Sort((s1,s2)=> 
            {
                int tempInt = 0;
                if (tempInt == 0)
                {
                    tempInt = s2.getCastleLevel().CompareTo(s1.getCastleLevel());
                }
                if(tempInt == 0)
                {
                    float s1Float = GetDistance(new UnityEngine.Vector2(s1.getPosX(), s1.getPosY()), CharacterMgr.instance.Pos);
                    float s2Float = GetDistance(new UnityEngine.Vector2(s2.getPosX(), s2.getPosY()), CharacterMgr.instance.Pos);
                    tempInt = s1Float.CompareTo(s2Float);
                }
                return tempInt;
            });
            setItemCount(userList.Count);
        }
        
        /// <summary>
        /// Euclidean distance; for example, (0,0) to (3,4) gives 5.
        /// </summary>
        private float GetDistance(UnityEngine.Vector2 _one, UnityEngine.Vector2 _two)
        {
            return UnityEngine.Mathf.Sqrt((_one.x - _two.x) * (_one.x - _two.x) + (_one.y - _two.y) * (_one.y - _two.y));
        }
    
        /// <summary>
        /// radarType and radarSortType are stored before SetData runs, because its sort comparers
        /// and later row refreshes read them. moveToRealTop runs only after the row count is set.
        /// </summary>
        public void subWndItemInit(RadarSearchType _searchType,RadarSortType _sortType, byte[] _showArray)
        {
            this.radarType = _searchType;
            this.radarSortType = _sortType;
            switch (_searchType)
            {
                case RadarSearchType.Monster:
                    SetData(WorldMapResource.instance.MonsterDic, _showArray);
                    break;
                case RadarSearchType.Resource:
                    SetData(WorldMapResource.instance.ResourceDic, _showArray);
                    break;
                case RadarSearchType.Player:
                    SetData(WorldMapResource.instance.UserDic);
                    break;
            }
            moveToRealTop();
        }
    }
}

/*
 * Parses tutorial step conditions from text. A condition list string is split into type:content
 * items, and each item keeps its type and raw content. The content is parsed into a typed
 * condition object through the base class's reader only when it is first accessed. Each condition
 * class holds the fields its content encodes, mostly as '|'-separated values, and reports its own
 * type. Enum names match without regard to case, and malformed numbers or missing fields raise
 * exceptions from the parse calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程数据的通用读取
    /// </summary>
    internal static class WCGTutorialRead
    {
        /// <summary>
        /// 1或true(不分大小写)为真
        /// </summary>
        public static bool readBool(string _str)
        {
            // Whitespace is trimmed first, so " TRUE " is true; anything else, such as "0", "yes"
            // or an empty string, is false, and null throws at Trim.
            _str = _str.Trim();
            return _str == "1" || string.Equals(_str, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 格式 SLGStageType|SLGUISceneType|SLGUIViewType
        /// </summary>
        public static void readStageScene(string _str, out SLGStageType _stageType, out SLGUISceneType _sceneType, out SLGUIViewType _viewType)
        {
            // Each part is trimmed and parsed case-insensitively; fewer than three parts throws
            // IndexOutOfRangeException, an unknown name throws ArgumentException, and parts after
            // the third are ignored.
            string[] _t_strs = _str.Split('|');
            _stageType = (SLGStageType)Enum.Parse(typeof(SLGStageType), _t_strs[0].Trim(), true);
            _sceneType = (SLGUISceneType)Enum.Parse(typeof(SLGUISceneType), _t_strs[1].Trim(), true);
            _viewType = (SLGUIViewType)Enum.Parse(typeof(SLGUIViewType), _t_strs[2].Trim(), true);
        }
    }

    /// <summary>
    /// 数据中的一个步骤条件: 类型与内容, 内容在第一次取stepConditionInfo时解析
    /// </summary>
    [Serializable]
    public class SLGTutorialStepConditionSerializeInfo
    {
        public SLGTutorialStepConditionType stepcondition_type;
        public string stepcondition_info_str;

        /// <summary>
        /// Not serialized, so each deserialized copy starts unparsed.
        /// </summary>
        [NonSerialized]
        private bool _m_bHasInit = false;
        [NonSerialized]
        private _AWCGTutorialStepConditionInfo _m_ciStepConditionInfo = null;
        public _AWCGTutorialStepConditionInfo stepConditionInfo
        {
            get
            {
                // The flag is set before parsing, so a parse that throws or returns null fails
                // only on the first read; later reads return the cached null without retrying.
                if (!_m_bHasInit)
                {
                    _m_bHasInit = true;
                    _m_ciStepConditionInfo = _AWCGTutorialStepConditionInfo.readStepConditionInfo(stepcondition_type, stepcondition_info_str);
                    if (null == _m_ciStepConditionInfo)
                    {
                        // The message names the type and raw content of the failing condition.
                        throw new KeyNotFoundException("步骤条件没有读取成功: " + stepcondition_type + ":" + stepcondition_info_str);
                    }
                }
                return _m_ciStepConditionInfo;
            }
        }

        /// <summary>
        /// 读取步骤条件列表, 格式 类型:内容;类型:内容 (没有内容时只写类型), 空串为null
        /// </summary>
        public static List<SLGTutorialStepConditionSerializeInfo> readStepConditionList(string _str)
        {
            // Null or blank input gives null, but input made only of separators, such as ";;",
            // gives an empty list.
            if (string.IsNullOrEmpty(_str) || _str.Trim().Length == 0)
                return null;
            List<SLGTutorialStepConditionSerializeInfo> _t_list = new List<SLGTutorialStepConditionSerializeInfo>();
            string[] _t_items = _str.Split(';');
            for (int i = 0; i < _t_items.Length; i++)
            {
                if (_t_items[i].Trim().Length == 0)
                    continue;
                // Split into at most two parts, so the content may itself contain ':'. For
                // "SHOW_WINDOW: Main" the type is SHOW_WINDOW and the content " Main" keeps its
                // space for the reader to trim; a bare "BATTLE_RESULT" gets empty content.
                string[] _t_strs = _t_items[i].Trim().Split(new char[] { ':' }, 2);
                SLGTutorialStepConditionSerializeInfo _t_info = new SLGTutorialStepConditionSerializeInfo();
                // An unknown type name throws ArgumentException and fails the whole list.
                _t_info.stepcondition_type = (SLGTutorialStepConditionType)Enum.Parse(typeof(SLGTutorialStepConditionType), _t_strs[0].Trim(), true);
                // Content is kept as text and not checked here; a bad content string only shows up
                // when stepConditionInfo is first read.
                _t_info.stepcondition_info_str = _t_strs.Length > 1 ? _t_strs[1] : string.Empty;
                _t_list.Add(_t_info);
            }
            return _t_list;
        }
    }

    /// <summary>
    /// COMMON:SLGTutorialStepConditionCommonType|是否满足(1/0)[|参数...]
    /// </summary>
    public class SLGTutorialStepConditionCommon : _AWCGTutorialStepConditionInfo
    {
        public SLGTutorialStepConditionCommonType CommonType;
        public bool Satisfy;
        public List<string> ParamList;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.COMMON; } }

        public static SLGTutorialStepConditionCommon readVariable(string _str)
        {
            // The whole string is not trimmed; only each part is trimmed before use.
            string[] _t_strs = _str.Split('|');
            SLGTutorialStepConditionCommon _t_info = new SLGTutorialStepConditionCommon();
            _t_info.CommonType = (SLGTutorialStepConditionCommonType)Enum.Parse(typeof(SLGTutorialStepConditionCommonType), _t_strs[0].Trim(), true);
            // Satisfy is true when only the type is given; for content "<type>|0|a| b" it is false
            // and ParamList is ["a", "b"].
            _t_info.Satisfy = _t_strs.Length < 2 || WCGTutorialRead.readBool(_t_strs[1]);
            _t_info.ParamList = new List<string>();
            for (int i = 2; i < _t_strs.Length; i++)
                _t_info.ParamList.Add(_t_strs[i].Trim());
            return _t_info;
        }
    }

    /// <summary>
    /// SHOW_WINDOW:界面名 (界面栈顶为该界面)
    /// </summary>
    public class SLGTutorialStepConditionShowWindow : _AWCGTutorialStepConditionInfo
    {
        public string UIName;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.SHOW_WINDOW; } }

        public static SLGTutorialStepConditionShowWindow readVariable(string _str)
        {
            // Trimming removes the space the list reader leaves after ':'.
            return new SLGTutorialStepConditionShowWindow { UIName = _str.Trim() };
        }
    }

    /// <summary>
    /// IN_STAGE_SCENE:SLGStageType|SLGUISceneType|SLGUIViewType
    /// </summary>
    public class SLGTutorialStepConditionInStageScene : _AWCGTutorialStepConditionInfo
    {
        public SLGStageType stageType;
        public SLGUISceneType sceneType;
        public SLGUIViewType viewType;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.IN_STAGE_SCENE; } }

        public static SLGTutorialStepConditionInStageScene readVariable(string _str)
        {
            SLGTutorialStepConditionInStageScene _t_info = new SLGTutorialStepConditionInStageScene();
            // Fields are filled in place through out arguments, and a bad part throws before the
            // object is returned.
            WCGTutorialRead.readStageScene(_str, out _t_info.stageType, out _t_info.sceneType, out _t_info.viewType);
            return _t_info;
        }
    }

    /// <summary>
    /// OUT_STAGE_SCENE:SLGStageType|SLGUISceneType|SLGUIViewType
    /// </summary>
    public class SLGTutorialStepConditionOutStageScene : _AWCGTutorialStepConditionInfo
    {
        public SLGStageType stageType;
        public SLGUISceneType sceneType;
        public SLGUIViewType viewType;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.OUT_STAGE_SCENE; } }

        public static SLGTutorialStepConditionOutStageScene readVariable(string _str)
        {
            SLGTutorialStepConditionOutStageScene _t_info = new SLGTutorialStepConditionOutStageScene();
            WCGTutorialRead.readStageScene(_str, out _t_info.stageType, out _t_info.sceneType, out _t_info.viewType);
            return _t_info;
        }
    }

    /// <summary>
    /// BATTLE_RESULT (战斗结算为胜利)
    /// </summary>
    public class SLGTutorialStepConditionBattleResult : _AWCGTutorialStepConditionInfo
    {
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.BATTLE_RESULT; } }

        public static SLGTutorialStepConditionBattleResult readVariable(string _str)
        {
            // The content is ignored; this condition carries no data.
            return new SLGTutorialStepConditionBattleResult();
        }
    }

    /// <summary>
    /// EXIST_ARMY_SPEEDUP (魔法营地正在招募)
    /// </summary>
    public class SLGTutorialStepConditionExistArmySpeedUp : _AWCGTutorialStepConditionInfo
    {
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.EXIST_ARMY_SPEEDUP; } }

        public static SLGTutorialStepConditionExistArmySpeedUp readVariable(string _str)
        {
            return new SLGTutorialStepConditionExistArmySpeedUp();
        }
    }

    /// <summary>
    /// EXIST_BUILDING_SPEEDUP:升级队列序号
    /// </summary>
    public class SLGTutorialStepConditionExistBuildingSpeedUp : _AWCGTutorialStepConditionInfo
    {
        public int Index;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.EXIST_BUILDING_SPEEDUP; } }

        public static SLGTutorialStepConditionExistBuildingSpeedUp readVariable(string _str)
        {
            // Empty content gives index 0; non-numeric content throws FormatException.
            return new SLGTutorialStepConditionExistBuildingSpeedUp { Index = _str.Trim().Length > 0 ? int.Parse(_str.Trim()) : 0 };
        }
    }

    /// <summary>
    /// EXIST_TEAM_HERO:队伍序号|英雄位置|是否有英雄(1/0)
    /// </summary>
    public class SLGTutorialStepConditionExistTeamHero : _AWCGTutorialStepConditionInfo
    {
        public int TeamIndex;
        public int HeroIndex;
        public int Exist;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.EXIST_TEAM_HERO; } }

        public static SLGTutorialStepConditionExistTeamHero readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            // Team and hero are both required; content without '|' throws
            // IndexOutOfRangeException.
            SLGTutorialStepConditionExistTeamHero _t_info = new SLGTutorialStepConditionExistTeamHero();
            _t_info.TeamIndex = int.Parse(_t_strs[0].Trim());
            _t_info.HeroIndex = int.Parse(_t_strs[1].Trim());
            // Exist is an integer that defaults to 1: "1|2" gives team 1, hero 2, exist 1, while
            // "1|2|true" throws FormatException because it is not read with readBool.
            _t_info.Exist = _t_strs.Length > 2 ? int.Parse(_t_strs[2].Trim()) : 1;
            return _t_info;
        }
    }

    /// <summary>
    /// GET_TEAM_HERO_NUM:队伍序号|英雄数量 (队伍中的英雄不少于该数量)
    /// </summary>
    public class SLGTutorialStepConditionGetTeamHeroNum : _AWCGTutorialStepConditionInfo
    {
        public int TeamIndex;
        public int HeroNum;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.GET_TEAM_HERO_NUM; } }

        public static SLGTutorialStepConditionGetTeamHeroNum readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            SLGTutorialStepConditionGetTeamHeroNum _t_info = new SLGTutorialStepConditionGetTeamHeroNum();
            // Both fields are required integers, e.g. "0|3" gives team 0 and HeroNum 3.
            _t_info.TeamIndex = int.Parse(_t_strs[0].Trim());
            _t_info.HeroNum = int.Parse(_t_strs[1].Trim());
            return _t_info;
        }
    }

    /// <summary>
    /// GET_ADVENTURE_CHAPTER:关卡序号|是否存在(1/0)
    /// </summary>
    public class SLGTutorialStepConditionGetAdventureChapter : _AWCGTutorialStepConditionInfo
    {
        public int LevelIndex;
        public bool Exist;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.GET_ADVENTURE_CHAPTER; } }

        public static SLGTutorialStepConditionGetAdventureChapter readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            SLGTutorialStepConditionGetAdventureChapter _t_info = new SLGTutorialStepConditionGetAdventureChapter();
            // The level index is required and must be an integer.
            _t_info.LevelIndex = int.Parse(_t_strs[0].Trim());
            // "3" alone means it exists; "3|0" means it does not.
            _t_info.Exist = _t_strs.Length < 2 || WCGTutorialRead.readBool(_t_strs[1]);
            return _t_info;
        }
    }

    /// <summary>
    /// GET_GUIDETASK_REWARD:是否已领取(1/0) (引导任务章节奖励的领取状态)
    /// </summary>
    public class SLGTutorialStepConditionGetTaskReward : _AWCGTutorialStepConditionInfo
    {
        public bool Recieved;
        public override SLGTutorialStepConditionType stepConditionType { get { return SLGTutorialStepConditionType.GET_GUIDETASK_REWARD; } }

        public static SLGTutorialStepConditionGetTaskReward readVariable(string _str)
        {
            // Empty content counts as received; otherwise readBool decides, so "0" means not
            // received.
            return new SLGTutorialStepConditionGetTaskReward { Recieved = _str.Trim().Length == 0 || WCGTutorialRead.readBool(_str) };
        }
    }
}

/*
 * Reads tutorial trigger conditions from "TYPE:params" text. readCondition parses the type name
 * case-insensitively and dispatches to the matching class's static readVariable. readVariable
 * splits the parameters on '|' and fills public fields, with WCGIntRange supplying inclusive level
 * ranges. Parse errors thrown inside readVariable are caught, logged and turned into null, as are
 * unknown or unhandled types. Callers therefore get either a filled condition or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 整数闭区间
    /// </summary>
    public struct WCGIntRange
    {
        public int min;
        public int max;

        public bool inRange(int _value)
        {
            // Both ends are inclusive: the range 3|99 accepts 3 and 99.
            return _value >= min && _value <= max;
        }

        /// <summary>
        /// 格式 最小|最大, 只写一个数时为 最小值到无穷
        /// </summary>
        public static WCGIntRange read(string _str)
        {
            string[] _t_strs = _str.Split('|');
            WCGIntRange _t_range = new WCGIntRange();
            _t_range.min = int.Parse(_t_strs[0].Trim());
            // "3|99" gives 3 to 99, and "5" gives 5 to int.MaxValue; a non-number throws, which
            // readCondition catches.
            _t_range.max = _t_strs.Length > 1 ? int.Parse(_t_strs[1].Trim()) : int.MaxValue;
            return _t_range;
        }
    }

    /// <summary>
    /// 教程的一个触发条件
    /// 格式 SLGTutorialConditionType:参数, 参数以|分割, 由对应条件的readVariable解析
    /// </summary>
    public abstract class _AWCGBasicTutorialCondition
    {
        public abstract SLGTutorialConditionType conditionType { get; }

        /// <summary>
        /// 读取一个条件, 格式错误或未知类型时返回null
        /// </summary>
        public static _AWCGBasicTutorialCondition readCondition(string _str)
        {
            if (string.IsNullOrEmpty(_str))
                return null;
            // Only the first colon separates type from parameters, so parameters may themselves
            // contain colons; without a colon, the parameter string is empty.
            string[] _t_strs = _str.Trim().Split(new char[] { ':' }, 2);
            SLGTutorialConditionType _t_type;
            // TryParse ignores case, so "player_level" is accepted as well.
            if (!Enum.TryParse(_t_strs[0].Trim(), true, out _t_type))
            {
                Debug.LogError("教程条件类型错误: " + _str);
                return null;
            }
            return readCondition(_t_type, _t_strs.Length > 1 ? _t_strs[1].Trim() : string.Empty);
        }

        public static _AWCGBasicTutorialCondition readCondition(SLGTutorialConditionType _type, string _infoStr)
        {
            try
            {
                switch (_type)
                {
                    case SLGTutorialConditionType.FALSE: return WCGTutorialConditionFalse.readVariable(_infoStr);
                    case SLGTutorialConditionType.PLAYER_LEVEL: return WCGTutorialConditionPlayerLevel.readVariable(_infoStr);
                    case SLGTutorialConditionType.CASTLE_LEVEL: return SLGTutorialConditionCastleLevel.readVariable(_infoStr);
                    case SLGTutorialConditionType.DONE_TUTORIAL_ID: return WCGTutorialConditionDoneTutorialID.readVariable(_infoStr);
                    case SLGTutorialConditionType.STAGE_SCENE: return WCGTutorialConditionStageScene.readVariable(_infoStr);
                    case SLGTutorialConditionType.ENTER_LEVEL: return SLGTutorialConditionEnterLevel.readVariable(_infoStr);
                    case SLGTutorialConditionType.ENTER_TASK: return SLGTutorialConditionEnterTask.readVariable(_infoStr);
                    case SLGTutorialConditionType.EXIST_HERO_NUM: return WCGTutorialConditionExistHeroNum.readVariable(_infoStr);
                    case SLGTutorialConditionType.GET_CHAPTER: return WCGTutorialConditionGetChapter.readVariable(_infoStr);
                    case SLGTutorialConditionType.GET_ADVENTURE_CHAPTER: return SLGTutorialConditionGetAdventureChapter.readVariable(_infoStr);
                    case SLGTutorialConditionType.COMMON: return WCGTutorialConditionCommon.readVariable(_infoStr);
                }
            }
            catch (Exception _e)
            {
                // Int, long and Enum parse failures thrown by any readVariable land here.
                Debug.LogError("教程条件读取错误: " + _type + ":" + _infoStr + " " + _e.Message);
            }
            // Types without a case in the switch also return null, with no log.
            return null;
        }
    }

    /// <summary>
    /// FALSE
    /// </summary>
    public class WCGTutorialConditionFalse : _AWCGBasicTutorialCondition
    {
        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.FALSE; } }

        public static WCGTutorialConditionFalse readVariable(string _str)
        {
            // The parameter is ignored; the type alone is the condition.
            return new WCGTutorialConditionFalse();
        }
    }

    /// <summary>
    /// PLAYER_LEVEL:最小|最大
    /// </summary>
    public class WCGTutorialConditionPlayerLevel : _AWCGBasicTutorialCondition
    {
        public WCGIntRange RangeLevel;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.PLAYER_LEVEL; } }

        public static WCGTutorialConditionPlayerLevel readVariable(string _str)
        {
            WCGTutorialConditionPlayerLevel _t_cond = new WCGTutorialConditionPlayerLevel();
            _t_cond.RangeLevel = WCGIntRange.read(_str);
            return _t_cond;
        }
    }

    /// <summary>
    /// CASTLE_LEVEL:最小|最大
    /// </summary>
    public class SLGTutorialConditionCastleLevel : _AWCGBasicTutorialCondition
    {
        public WCGIntRange RangeLevel;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.CASTLE_LEVEL; } }

        public static SLGTutorialConditionCastleLevel readVariable(string _str)
        {
            SLGTutorialConditionCastleLevel _t_cond = new SLGTutorialConditionCastleLevel();
            _t_cond.RangeLevel = WCGIntRange.read(_str);
            return _t_cond;
        }
    }

    /// <summary>
    /// DONE_TUTORIAL_ID:教程ID
    /// </summary>
    public class WCGTutorialConditionDoneTutorialID : _AWCGBasicTutorialCondition
    {
        public long doneTutorialID;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.DONE_TUTORIAL_ID; } }

        public static WCGTutorialConditionDoneTutorialID readVariable(string _str)
        {
            WCGTutorialConditionDoneTutorialID _t_cond = new WCGTutorialConditionDoneTutorialID();
            // An empty parameter makes long.Parse throw, so DONE_TUTORIAL_ID needs an id.
            _t_cond.doneTutorialID = long.Parse(_str.Trim());
            return _t_cond;
        }
    }

    /// <summary>
    /// STAGE_SCENE:SLGStageType|SLGUISceneType|SLGUIViewType
    /// </summary>
    public class WCGTutorialConditionStageScene : _AWCGBasicTutorialCondition
    {
        public SLGStageType stageType;
        public SLGUISceneType sceneType;
        public SLGUIViewType viewType;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.STAGE_SCENE; } }

        public static WCGTutorialConditionStageScene readVariable(string _str)
        {
            WCGTutorialConditionStageScene _t_cond = new WCGTutorialConditionStageScene();
            // readStageScene does the splitting and type parsing and fills the three fields
            // through out parameters.
            WCGTutorialRead.readStageScene(_str, out _t_cond.stageType, out _t_cond.sceneType, out _t_cond.viewType);
            return _t_cond;
        }
    }

    /// <summary>
    /// ENTER_LEVEL:关卡ID|步骤 (0: 战斗进行中, 1: 战斗结束)
    /// </summary>
    public class SLGTutorialConditionEnterLevel : _AWCGBasicTutorialCondition
    {
        public int LevelId;
        public int Step;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.ENTER_LEVEL; } }

        public static SLGTutorialConditionEnterLevel readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            SLGTutorialConditionEnterLevel _t_cond = new SLGTutorialConditionEnterLevel();
            _t_cond.LevelId = int.Parse(_t_strs[0].Trim());
            // Without a second part, Step is 0.
            _t_cond.Step = _t_strs.Length > 1 ? int.Parse(_t_strs[1].Trim()) : 0;
            return _t_cond;
        }
    }

    /// <summary>
    /// ENTER_TASK:任务ID[|1: 该引导任务未达成时也满足]
    /// </summary>
    public class SLGTutorialConditionEnterTask : _AWCGBasicTutorialCondition
    {
        public int TaskId;
        public bool Common;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.ENTER_TASK; } }

        public static SLGTutorialConditionEnterTask readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            SLGTutorialConditionEnterTask _t_cond = new SLGTutorialConditionEnterTask();
            _t_cond.TaskId = int.Parse(_t_strs[0].Trim());
            // A missing flag leaves Common false.
            _t_cond.Common = _t_strs.Length > 1 && WCGTutorialRead.readBool(_t_strs[1]);
            return _t_cond;
        }
    }

    /// <summary>
    /// EXIST_HERO_NUM:英雄数量
    /// </summary>
    public class WCGTutorialConditionExistHeroNum : _AWCGBasicTutorialCondition
    {
        public int HeroNum;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.EXIST_HERO_NUM; } }

        public static WCGTutorialConditionExistHeroNum readVariable(string _str)
        {
            WCGTutorialConditionExistHeroNum _t_cond = new WCGTutorialConditionExistHeroNum();
            _t_cond.HeroNum = int.Parse(_str.Trim());
            return _t_cond;
        }
    }

    /// <summary>
    /// GET_CHAPTER:章节ID|是否章节结束(1/0)
    /// </summary>
    public class WCGTutorialConditionGetChapter : _AWCGBasicTutorialCondition
    {
        public int ChapterID;
        public bool ChapterEnd;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.GET_CHAPTER; } }

        public static WCGTutorialConditionGetChapter readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            WCGTutorialConditionGetChapter _t_cond = new WCGTutorialConditionGetChapter();
            _t_cond.ChapterID = int.Parse(_t_strs[0].Trim());
            // A missing flag leaves ChapterEnd false.
            _t_cond.ChapterEnd = _t_strs.Length > 1 && WCGTutorialRead.readBool(_t_strs[1]);
            return _t_cond;
        }
    }

    /// <summary>
    /// GET_ADVENTURE_CHAPTER:关卡序号|是否存在(1/0)
    /// </summary>
    public class SLGTutorialConditionGetAdventureChapter : _AWCGBasicTutorialCondition
    {
        public int LevelIndex;
        public bool Exist;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.GET_ADVENTURE_CHAPTER; } }

        public static SLGTutorialConditionGetAdventureChapter readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            SLGTutorialConditionGetAdventureChapter _t_cond = new SLGTutorialConditionGetAdventureChapter();
            _t_cond.LevelIndex = int.Parse(_t_strs[0].Trim());
            // Unlike GET_CHAPTER, a missing flag here makes Exist true: "4" reads as index 4 that
            // exists.
            _t_cond.Exist = _t_strs.Length < 2 || WCGTutorialRead.readBool(_t_strs[1]);
            return _t_cond;
        }
    }

    /// <summary>
    /// COMMON:SLGTutorialConditionCommonType|是否满足(1/0)[|参数...]
    /// </summary>
    public class WCGTutorialConditionCommon : _AWCGBasicTutorialCondition
    {
        public SLGTutorialConditionCommonType CommonType;
        public bool Satisfy;
        public List<string> ParamList;

        public override SLGTutorialConditionType conditionType { get { return SLGTutorialConditionType.COMMON; } }

        public static WCGTutorialConditionCommon readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            WCGTutorialConditionCommon _t_cond = new WCGTutorialConditionCommon();
            // Enum.Parse ignores case and throws on an unknown name, which readCondition catches.
            _t_cond.CommonType = (SLGTutorialConditionCommonType)Enum.Parse(typeof(SLGTutorialConditionCommonType), _t_strs[0].Trim(), true);
            // Satisfy defaults to true when the flag is absent.
            _t_cond.Satisfy = _t_strs.Length < 2 || WCGTutorialRead.readBool(_t_strs[1]);
            _t_cond.ParamList = new List<string>();
            // Every part after the flag goes into ParamList, trimmed: four parts give two params,
            // and one or two parts give an empty list.
            for (int i = 2; i < _t_strs.Length; i++)
                _t_cond.ParamList.Add(_t_strs[i].Trim());
            return _t_cond;
        }
    }
}

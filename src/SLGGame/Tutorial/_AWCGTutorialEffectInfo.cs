/*
 * Turns a tutorial step's effect text into a typed parameter object. readEffectInfo switches on
 * the effect type: marker types with no parameters are built directly and ignore the text, while
 * the others pass the text to their own static readVariable, which splits it on '|' and parses
 * each part. Any exception thrown while parsing is caught in readEffectInfo, logged with the type
 * and text, and turned into a null result, the same result an unlisted type gets. Vector
 * parameters share the _readVector3 parser.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程步骤的一个效果的参数, 由WCGTutorialEffectSerializeInfo从 类型:内容 读出
    /// 内容的格式 参数1|参数2|...|参数n
    /// </summary>
    public abstract class _AWCGTutorialEffectInfo
    {
        /// <summary>
        /// Each subclass returns a fixed constant here that matches the switch case in
        /// readEffectInfo that builds it.
        /// </summary>
        public abstract SLGTutorialEffectType effectType { get; }

        /// <summary>
        /// 读取一个效果的参数, 格式错误或未知类型时返回null
        /// </summary>
        public static _AWCGTutorialEffectInfo readEffectInfo(SLGTutorialEffectType _type, string _infoStr)
        {
            // A null text is treated as empty so the parsers can call Split and Trim without a
            // null check; an empty text then fails in the parsers that need a number, and gives an
            // empty list, zero seconds or an empty name in the others.
            if (null == _infoStr)
                _infoStr = string.Empty;
            // Exceptions from int, float, byte and enum parsing, or from a missing '|' part, all
            // land in the catch below instead of reaching the caller.
            try
            {
                switch (_type)
                {
                    // The marker effects carry no parameters, so the text is not read for them.
                    case SLGTutorialEffectType.FIRST_ENTER_GAME: return new SLGTutorialEffectFirstEnterGame();
                    case SLGTutorialEffectType.FIRST_ENTER_BATTLE: return new SLGTutorialEffectFirstEnterBattle();
                    case SLGTutorialEffectType.BEGIN_BATTLE: return new SLGTutorialEffectBeginBattle();
                    case SLGTutorialEffectType.MEET_BOSS: return new SLGTutorialEffectMeetBoss();
                    case SLGTutorialEffectType.KILL_BOSS: return new SLGTutorialEffectKillBoss();
                    case SLGTutorialEffectType.ENTER_ADVENTURE: return new SLGTutorialEffectEnterAdventure();
                    case SLGTutorialEffectType.END_ADVENTURE: return new SLGTutorialEffectEndAdventure();
                    case SLGTutorialEffectType.SHOW_EFFECT: return new SLGTutorialEffectShowEffect();
                    case SLGTutorialEffectType.ENTER_ADVENTURE_LEVEL: return SLGTutorialEffectEnterAdventureLevel.readVariable(_infoStr);
                    case SLGTutorialEffectType.BATTLE_HIDE_FUNC: return SLGTutorialEffectHideBattleFunc.readVariable(_infoStr);
                    case SLGTutorialEffectType.MOVE_FOCUS: return WCGTutorialEffectMoveFocus.readVariable(_infoStr);
                    case SLGTutorialEffectType.MOVE_FOCUS_BUILDING: return WCGTutorialEffectMoveFocusBuilding.readVariable(_infoStr);
                    case SLGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY: return WCGTutorialEffectMoveFocusImmediately.readVariable(_infoStr);
                    case SLGTutorialEffectType.TUTORIAL_DONE: return SLGTutorialEffectTutorialDone.readVariable(_infoStr);
                    case SLGTutorialEffectType.TUTORIAL_NEXT: return SLGTutorialEffectTutorialNext.readVariable(_infoStr);
                    case SLGTutorialEffectType.HIDE_WINDOW: return WCGTutorialEffectHideWindow.readVariable(_infoStr);
                    case SLGTutorialEffectType.SWITCH_STAGE_SCENE: return WCGTutorialEffectSetTutorialSwitch.readVariable(_infoStr);
                    case SLGTutorialEffectType.RECEIVE_PROTOCOL: return WCGTutorialEffectRecProtocol.readVariable(_infoStr);
                }
            }
            catch (Exception _e)
            {
                Debug.LogError("教程效果读取错误: " + _type + ":" + _infoStr + " " + _e.Message);
            }
            // Reached both after a caught exception and when the type has no case, so callers must
            // handle null.
            return null;
        }

        /// <summary>
        /// 格式 x|y|z
        /// </summary>
        protected static Vector3 _readVector3(string _str)
        {
            // Each part is trimmed before parsing and parts after the third are ignored; z
            // defaults to 0, so "1|2" gives (1, 2, 0) and "1|2|3" gives (1, 2, 3), while a single
            // part throws an index exception.
            string[] _t_strs = _str.Split('|');
            return new Vector3(float.Parse(_t_strs[0].Trim()), float.Parse(_t_strs[1].Trim()), _t_strs.Length > 2 ? float.Parse(_t_strs[2].Trim()) : 0f);
        }
    }

    #region 战斗地图引导的标记效果(无参数)
    public class SLGTutorialEffectFirstEnterGame : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.FIRST_ENTER_GAME; } }
    }

    public class SLGTutorialEffectFirstEnterBattle : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.FIRST_ENTER_BATTLE; } }
    }

    public class SLGTutorialEffectBeginBattle : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.BEGIN_BATTLE; } }
    }

    public class SLGTutorialEffectMeetBoss : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.MEET_BOSS; } }
    }

    public class SLGTutorialEffectKillBoss : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.KILL_BOSS; } }
    }

    public class SLGTutorialEffectEnterAdventure : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.ENTER_ADVENTURE; } }
    }

    public class SLGTutorialEffectEndAdventure : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.END_ADVENTURE; } }
    }

    public class SLGTutorialEffectShowEffect : _AWCGTutorialEffectInfo
    {
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.SHOW_EFFECT; } }
    }
    #endregion

    /// <summary>
    /// ENTER_ADVENTURE_LEVEL:关卡ID
    /// </summary>
    public class SLGTutorialEffectEnterAdventureLevel : _AWCGTutorialEffectInfo
    {
        public int Level;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.ENTER_ADVENTURE_LEVEL; } }

        public static SLGTutorialEffectEnterAdventureLevel readVariable(string _str)
        {
            // The whole trimmed text is parsed as one number, so " 12 " gives 12, and text with a
            // '|' part makes int.Parse throw.
            return new SLGTutorialEffectEnterAdventureLevel { Level = int.Parse(_str.Trim()) };
        }
    }

    /// <summary>
    /// BATTLE_HIDE_FUNC:0隐藏/1显示 战斗按钮
    /// </summary>
    public class SLGTutorialEffectHideBattleFunc : _AWCGTutorialEffectInfo
    {
        public int Index;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.BATTLE_HIDE_FUNC; } }

        public static SLGTutorialEffectHideBattleFunc readVariable(string _str)
        {
            // The integer is stored without a range check, so values other than 0 and 1 are kept
            // as they are.
            return new SLGTutorialEffectHideBattleFunc { Index = int.Parse(_str.Trim()) };
        }
    }

    /// <summary>
    /// MOVE_FOCUS:x|y|z 镜头匀速移到目标点
    /// </summary>
    public class WCGTutorialEffectMoveFocus : _AWCGTutorialEffectInfo
    {
        public Vector3 TargetVector;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.MOVE_FOCUS; } }

        public static WCGTutorialEffectMoveFocus readVariable(string _str)
        {
            // Uses the shared x|y|z parser, so a missing y turns the whole effect into null
            // through readEffectInfo's catch.
            return new WCGTutorialEffectMoveFocus { TargetVector = _readVector3(_str) };
        }
    }

    /// <summary>
    /// MOVE_FOCUS_BUILDING:EnumBuildingType 镜头移到主城中的建筑
    /// </summary>
    public class WCGTutorialEffectMoveFocusBuilding : _AWCGTutorialEffectInfo
    {
        public EnumBuildingType BuildingType;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.MOVE_FOCUS_BUILDING; } }

        public static WCGTutorialEffectMoveFocusBuilding readVariable(string _str)
        {
            // Names match case-insensitively, Enum.Parse also accepts a numeric string, and an
            // unknown name throws, which leads to a null effect.
            return new WCGTutorialEffectMoveFocusBuilding { BuildingType = (EnumBuildingType)Enum.Parse(typeof(EnumBuildingType), _str.Trim(), true) };
        }
    }

    /// <summary>
    /// SWITCH_FOCUS_IMMEDIATELY:x|y|z 镜头立即切到目标点
    /// </summary>
    public class WCGTutorialEffectMoveFocusImmediately : _AWCGTutorialEffectInfo
    {
        public Vector3 TargetVector;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY; } }

        public static WCGTutorialEffectMoveFocusImmediately readVariable(string _str)
        {
            return new WCGTutorialEffectMoveFocusImmediately { TargetVector = _readVector3(_str) };
        }
    }

    /// <summary>
    /// TUTORIAL_DONE:教程ID|教程ID|...
    /// </summary>
    public class SLGTutorialEffectTutorialDone : _AWCGTutorialEffectInfo
    {
        public List<long> tutorialIdList;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.TUTORIAL_DONE; } }

        public static SLGTutorialEffectTutorialDone readVariable(string _str)
        {
            SLGTutorialEffectTutorialDone _t_info = new SLGTutorialEffectTutorialDone();
            _t_info.tutorialIdList = new List<long>();
            // Empty parts are skipped, so "101||102|" yields 101 and 102, and an empty text yields
            // an empty list rather than a parse error.
            string[] _t_strs = _str.Split('|');
            for (int i = 0; i < _t_strs.Length; i++)
            {
                if (_t_strs[i].Trim().Length > 0)
                    _t_info.tutorialIdList.Add(long.Parse(_t_strs[i].Trim()));
            }
            return _t_info;
        }
    }

    /// <summary>
    /// TUTORIAL_NEXT:秒数 延迟后进入下一步
    /// </summary>
    public class SLGTutorialEffectTutorialNext : _AWCGTutorialEffectInfo
    {
        public float Second;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.TUTORIAL_NEXT; } }

        public static SLGTutorialEffectTutorialNext readVariable(string _str)
        {
            // An empty or blank text means 0 seconds instead of a parse error.
            return new SLGTutorialEffectTutorialNext { Second = _str.Trim().Length > 0 ? float.Parse(_str.Trim()) : 0f };
        }
    }

    /// <summary>
    /// HIDE_WINDOW:界面名
    /// </summary>
    public class WCGTutorialEffectHideWindow : _AWCGTutorialEffectInfo
    {
        public string UIName;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.HIDE_WINDOW; } }

        public static WCGTutorialEffectHideWindow readVariable(string _str)
        {
            // The name is only trimmed; an empty name is kept as it is.
            return new WCGTutorialEffectHideWindow { UIName = _str.Trim() };
        }
    }

    /// <summary>
    /// SWITCH_STAGE_SCENE:SLGStageType|SLGUIViewType
    /// </summary>
    public class WCGTutorialEffectSetTutorialSwitch : _AWCGTutorialEffectInfo
    {
        public SLGStageType stageType;
        public SLGUIViewType viewType;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.SWITCH_STAGE_SCENE; } }

        public static WCGTutorialEffectSetTutorialSwitch readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            WCGTutorialEffectSetTutorialSwitch _t_info = new WCGTutorialEffectSetTutorialSwitch();
            _t_info.stageType = (SLGStageType)Enum.Parse(typeof(SLGStageType), _t_strs[0].Trim(), true);
            // The view part is optional and falls back to SLGUIViewType.NONE; both names match
            // case-insensitively, and parts after the second are ignored.
            _t_info.viewType = _t_strs.Length > 1 ? (SLGUIViewType)Enum.Parse(typeof(SLGUIViewType), _t_strs[1].Trim(), true) : SLGUIViewType.NONE;
            return _t_info;
        }
    }

    /// <summary>
    /// RECEIVE_PROTOCOL:主协议号|子协议号
    /// </summary>
    public class WCGTutorialEffectRecProtocol : _AWCGTutorialEffectInfo
    {
        public byte MainId;
        public byte SubId;
        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.RECEIVE_PROTOCOL; } }

        public static WCGTutorialEffectRecProtocol readVariable(string _str)
        {
            string[] _t_strs = _str.Split('|');
            // Both ids must be present and fit a byte: "3|7" gives MainId 3 and SubId 7, while
            // "300|1" makes byte.Parse throw an overflow, and the effect comes back null.
            return new WCGTutorialEffectRecProtocol { MainId = byte.Parse(_t_strs[0].Trim()), SubId = byte.Parse(_t_strs[1].Trim()) };
        }
    }
}

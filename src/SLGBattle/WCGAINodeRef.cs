using System;
using System.Collections.Generic;
using System.Xml;
using SLGGame.RefData;
using TrueSync;

/// <summary>
/// Walks an XML element for the AI readers: each attribute goes to the attribute dealer, each
/// child element to the child dealer, which answers whether it knew the child.
/// </summary>
public static class XMLCommonFunc
{
    /// <summary>
    /// Parses _xmlStr and walks its root element; text that is not XML is logged and read as
    /// nothing (false).
    /// </summary>
    public static bool readXML<T>(string _xmlStr, T _obj, Func<T, XmlNode, string, bool> _childDealer, Action<T, string, string> _attrDealer)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(_xmlStr);
        }
        catch (Exception e)
        {
            SLGBattle.Services.Debug.LogError("XML 读取错误: " + e.Message);
            return false;
        }
        readXML(doc.DocumentElement, _obj, _childDealer, _attrDealer);
        return true;
    }

    public static void readXML<T>(XmlNode _node, T _obj, Func<T, XmlNode, string, bool> _childDealer, Action<T, string, string> _attrDealer)
    {
        if (_node.Attributes != null)
        {
            foreach (XmlAttribute attr in _node.Attributes)
                _attrDealer(_obj, attr.Name, attr.Value);
        }
        foreach (XmlNode child in _node.ChildNodes)
        {
            if (child.NodeType != XmlNodeType.Element)
                continue;
            if (!_childDealer(_obj, child, child.Name))
                SLGBattle.Services.Debug.LogWarning("XML 未知节点: " + child.Name);
        }
    }
}

/// <summary>
/// One node of an AI's behaviour tree (ai_n): its condition group (cond), its child nodes, tried
/// first in order, and the action it takes when none of them acts.
/// </summary>
public class WCGAINodeRef
{
    private WCGSingleConditionGroupObj _m_AIConditionGroup;
    private List<WCGAINodeRef> _m_lChildNodeList;
    private _AWCGAIActionInfo _m_ActionInfo;

    /// <summary>
    /// The node's root condition group; null lets the node act always.
    /// </summary>
    public WCGSingleConditionGroupObj AIConditionGroupList { get { return _m_AIConditionGroup; } }
    public List<WCGAINodeRef> ChildNodeList { get { return _m_lChildNodeList; } }
    public _AWCGAIActionInfo ActionInfo { get { return _m_ActionInfo; } }

    /// <summary>
    /// 格式:
    /// &lt;ai_n&gt;&lt;cond judge="AND"&gt;&lt;c&gt;V_RNG:100|100&lt;/c&gt;&lt;/cond&gt;&lt;ai_n&gt;...&lt;/ai_n&gt;&lt;action&gt;SPECIAL:ACTIVE_SKILL&lt;/action&gt;&lt;/ai_n&gt;
    /// A node whose condition or action cannot be read is logged and dropped (null).
    /// </summary>
    public static WCGAINodeRef read(XmlNode _node, MainAIRef _mainAI)
    {
        WCGAINodeRef node = new WCGAINodeRef();
        bool isRead = true;
        XMLCommonFunc.readXML<WCGAINodeRef>(_node, node,
            (WCGAINodeRef _obj, XmlNode _child, string _name) =>
            {
                if (_name.Equals("cond", StringComparison.OrdinalIgnoreCase))
                {
                    _obj._m_AIConditionGroup = WCGSingleConditionGroupObj.read(_child);
                    isRead &= _obj._m_AIConditionGroup != null;
                    return true;
                }
                if (_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
                {
                    WCGAINodeRef child = read(_child, _mainAI);
                    if (child != null)
                    {
                        if (_obj._m_lChildNodeList == null)
                            _obj._m_lChildNodeList = new List<WCGAINodeRef>();
                        _obj._m_lChildNodeList.Add(child);
                    }
                    return true;
                }
                if (_name.Equals("action", StringComparison.OrdinalIgnoreCase))
                {
                    _obj._m_ActionInfo = _AWCGAIActionInfo.readAction(_child.InnerText);
                    isRead &= _obj._m_ActionInfo != null;
                    return true;
                }
                return false;
            },
            (WCGAINodeRef _obj, string _name, string _value) => { });
        if (!isRead)
        {
            SLGBattle.Services.Debug.LogError("AI " + _mainAI.AiId + " 节点读取错误: " + _node.OuterXml);
            return null;
        }
        return node;
    }
}

/// <summary>
/// An AI timer (ai_t): every time="seconds" it would run its nodes.
/// </summary>
public class WCGAITimerRef
{
    private FP _m_Time;
    private List<WCGAINodeRef> _m_lNodeList = new List<WCGAINodeRef>();

    public static WCGAITimerRef read(XmlNode _node, MainAIRef _mainAI)
    {
        WCGAITimerRef timer = new WCGAITimerRef();
        XMLCommonFunc.readXML<WCGAITimerRef>(_node, timer,
            (WCGAITimerRef _obj, XmlNode _child, string _name) =>
            {
                if (!_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
                    return false;
                WCGAINodeRef child = WCGAINodeRef.read(_child, _mainAI);
                if (child != null)
                    _obj._m_lNodeList.Add(child);
                return true;
            },
            (WCGAITimerRef _obj, string _name, string _value) =>
            {
                if (_name.Equals("time", StringComparison.OrdinalIgnoreCase))
                    _obj._m_Time = (FP)float.Parse(_value);
            });
        return timer;
    }
}

/// <summary>
/// A trigger an AI sets when it starts (init_trigger): its type and the nodes it would run.
/// </summary>
public class WCGAITriggerInfo
{
    private string _m_Type;
    private List<WCGAINodeRef> _m_lNodeList = new List<WCGAINodeRef>();

    public static WCGAITriggerInfo readTriggerInfo(XmlNode _node, MainAIRef _mainAI)
    {
        WCGAITriggerInfo trigger = new WCGAITriggerInfo();
        XMLCommonFunc.readXML<WCGAITriggerInfo>(_node, trigger,
            (WCGAITriggerInfo _obj, XmlNode _child, string _name) =>
            {
                if (!_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
                    return false;
                WCGAINodeRef child = WCGAINodeRef.read(_child, _mainAI);
                if (child != null)
                    _obj._m_lNodeList.Add(child);
                return true;
            },
            (WCGAITriggerInfo _obj, string _name, string _value) =>
            {
                if (_name.Equals("type", StringComparison.OrdinalIgnoreCase))
                    _obj._m_Type = _value;
            });
        return trigger;
    }
}

public enum EWCGAIActionType
{
    NONE,
    SPECIAL,
}

/// <summary>
/// The special actions ActorAISystem takes.
/// </summary>
public enum EWCGAIActionSpecialType
{
    NONE,
    MOV_TEAM_RESERVEPOS,
    ACTIVE_SKILL,
    MOV_NEXT_BATTLEPOS,
    DEFAULT_ATK_OK,
}

/// <summary>
/// What an AI node does.
/// </summary>
public abstract class _AWCGAIActionInfo
{
    public abstract EWCGAIActionType actionType { get; }

    /// <summary>
    /// 格式 EWCGAIActionType:内容, example: SPECIAL:DEFAULT_ATK_OK. An unknown type is null.
    /// </summary>
    public static _AWCGAIActionInfo readAction(string _str)
    {
        string[] strs = _str.Trim().Split(new char[] { ':' }, 2);
        EWCGAIActionType type;
        if (!Enum.TryParse(strs[0], true, out type))
            return null;
        switch (type)
        {
            case EWCGAIActionType.SPECIAL:
                return WCGAIActionSpecial.readAction(strs.Length > 1 ? strs[1] : string.Empty);
            default:
                return null;
        }
    }
}

public class WCGAIActionSpecial : _AWCGAIActionInfo
{
    private EWCGAIActionSpecialType _m_SpecialType;

    public override EWCGAIActionType actionType { get { return EWCGAIActionType.SPECIAL; } }

    public EWCGAIActionSpecialType GetSpecialType()
    {
        return _m_SpecialType;
    }

    public static WCGAIActionSpecial readAction(string _str)
    {
        EWCGAIActionSpecialType type;
        if (!Enum.TryParse(_str.Trim(), true, out type))
            return null;
        return new WCGAIActionSpecial { _m_SpecialType = type };
    }
}

/// <summary>
/// The kinds of a single AI condition; CONDITION_GROUP is a group of them.
/// </summary>
public enum BRIDAVEXSingleConditionType
{
    NONE,
    CONDITION_GROUP,
    V_RNG,
    ACT_TYPE,
    MOVE_TYPE,
    BattleGround_TEAM_DEATH,
    BattleGround_Formation_Pos,
    BattleGround_TEAM_RESERVEPOS,
}

/// <summary>
/// One condition an AI node checks.
/// </summary>
public abstract class _AWCGBasicSingleCondition
{
    public abstract BRIDAVEXSingleConditionType conditionType { get; }

    /// <summary>
    /// 格式 BRIDAVEXSingleConditionType:内容, example: V_RNG:100|100. An unknown or unreadable
    /// condition is null.
    /// </summary>
    public static _AWCGBasicSingleCondition readCondition(string _str)
    {
        string[] strs = _str.Trim().Split(':');
        BRIDAVEXSingleConditionType type;
        if (!Enum.TryParse(strs[0], true, out type))
            return null;
        switch (type)
        {
            case BRIDAVEXSingleConditionType.V_RNG:
                return WCGConditionValueRange.readCond(_str);
            case BRIDAVEXSingleConditionType.ACT_TYPE:
                return WCGConditionActorType.readCond(_str);
            case BRIDAVEXSingleConditionType.BattleGround_TEAM_DEATH:
                return WCGConditionBattleGroundTeamDeath.readCond(_str);
            case BRIDAVEXSingleConditionType.BattleGround_Formation_Pos:
                return WCGConditionMoveToPos.readCond(_str);
            case BRIDAVEXSingleConditionType.BattleGround_TEAM_RESERVEPOS:
                return WCGConditionBattleTeamReservePos.readCond(_str);
            default:
                return null;
        }
    }

    /// <summary>
    /// The part after the colon, or null (logged) when there is none.
    /// </summary>
    protected static string readValue(string _str, string _format)
    {
        string[] strs = _str.Split(new char[] { ':' }, 2);
        if (strs.Length < 2 || strs[1].Trim().Length == 0)
        {
            SLGBattle.Services.Debug.LogError("条件读取错误 example: " + _format + " 错误信息: " + _str);
            return null;
        }
        return strs[1].Trim();
    }
}

/// <summary>
/// A condition of a group, with its kind: a single condition, or CONDITION_GROUP for a group.
/// </summary>
public class WCGSingleConditionObj
{
    public BRIDAVEXSingleConditionType conditionType;
    public _AWCGBasicSingleCondition condition;
}

/// <summary>
/// A condition of an AI node: a single one (c), or a group (cond) whose conditions are joined
/// by AND or OR (judge="...", AND when not given).
/// </summary>
public class WCGSingleConditionGroupObj
{
    public WCGSingleConditionObj conditionObj;
    public BRIDAVEXJudgeChar judgeType = BRIDAVEXJudgeChar.AND;
    public List<WCGSingleConditionGroupObj> childConditionList;

    public bool hasCondition()
    {
        return conditionObj != null;
    }

    /// <summary>
    /// Reads a cond element; a condition inside it that cannot be read makes the whole group
    /// unread (null).
    /// </summary>
    public static WCGSingleConditionGroupObj read(XmlNode _node)
    {
        WCGSingleConditionGroupObj group = new WCGSingleConditionGroupObj();
        group.conditionObj = new WCGSingleConditionObj { conditionType = BRIDAVEXSingleConditionType.CONDITION_GROUP };
        group.childConditionList = new List<WCGSingleConditionGroupObj>();
        bool isRead = true;
        XMLCommonFunc.readXML<WCGSingleConditionGroupObj>(_node, group,
            (WCGSingleConditionGroupObj _obj, XmlNode _child, string _name) =>
            {
                WCGSingleConditionGroupObj child = null;
                if (_name.Equals("cond", StringComparison.OrdinalIgnoreCase))
                {
                    child = read(_child);
                }
                else if (_name.Equals("c", StringComparison.OrdinalIgnoreCase))
                {
                    var condition = _AWCGBasicSingleCondition.readCondition(_child.InnerText);
                    if (condition != null)
                    {
                        child = new WCGSingleConditionGroupObj();
                        child.conditionObj = new WCGSingleConditionObj { conditionType = condition.conditionType, condition = condition };
                    }
                }
                else
                {
                    return false;
                }
                isRead &= child != null;
                if (child != null)
                    _obj.childConditionList.Add(child);
                return true;
            },
            (WCGSingleConditionGroupObj _obj, string _name, string _value) =>
            {
                if (_name.Equals("judge", StringComparison.OrdinalIgnoreCase))
                    _obj.judgeType = (BRIDAVEXJudgeChar)Enum.Parse(typeof(BRIDAVEXJudgeChar), _value, true);
            });
        return isRead ? group : null;
    }
}

/// <summary>
/// A closed range of values.
/// </summary>
public struct WCGValueRange
{
    public FP Min;
    public FP Max;

    public bool inRange(FP _value)
    {
        return _value >= Min && _value <= Max;
    }
}

/// <summary>
/// 判断怒气值范围, 格式 V_RNG:最小|最大, example: V_RNG:100|100
/// </summary>
public class WCGConditionValueRange : _AWCGBasicSingleCondition
{
    private WCGValueRange _m_ValueRange;
    public WCGValueRange ValueRange { get { return _m_ValueRange; } }

    public override BRIDAVEXSingleConditionType conditionType { get { return BRIDAVEXSingleConditionType.V_RNG; } }

    public static WCGConditionValueRange readCond(string _str)
    {
        var value = readValue(_str, "V_RNG:100|100");
        if (value == null) return null;
        string[] strs = value.Split('|');
        var result = new WCGConditionValueRange();
        result._m_ValueRange.Min = (FP)float.Parse(strs[0]);
        result._m_ValueRange.Max = (FP)float.Parse(strs[strs.Length > 1 ? 1 : 0]);
        return result;
    }
}

/// <summary>
/// 判断单位类型, 格式 ACT_TYPE:类型|类型, example: ACT_TYPE:HERO|APPARATUS. ActorType holds one bit
/// per EnumActorType (1 &lt;&lt; type).
/// </summary>
public class WCGConditionActorType : _AWCGBasicSingleCondition
{
    private int _m_iActorType;
    public int ActorType { get { return _m_iActorType; } }

    public override BRIDAVEXSingleConditionType conditionType { get { return BRIDAVEXSingleConditionType.ACT_TYPE; } }

    public static WCGConditionActorType readCond(string _str)
    {
        var value = readValue(_str, "ACT_TYPE:HERO|APPARATUS");
        if (value == null) return null;
        var result = new WCGConditionActorType();
        foreach (var type in value.Split('|'))
            result._m_iActorType |= 1 << (sbyte)(EnumActorType)Enum.Parse(typeof(EnumActorType), type.Trim(), true);
        return result;
    }
}

/// <summary>
/// Reads a 1 (true) or 0 (false) condition.
/// </summary>
public abstract class _AWCGBoolCondition : _AWCGBasicSingleCondition
{
    protected static bool? readBool(string _str, string _format)
    {
        var value = readValue(_str, _format);
        if (value == null) return null;
        return value != "0" && !value.Equals("false", StringComparison.OrdinalIgnoreCase);
    }
}

/// <summary>
/// 判断当前战场的敌方队伍是否全部死亡, 格式 BattleGround_TEAM_DEATH:1
/// </summary>
public class WCGConditionBattleGroundTeamDeath : _AWCGBoolCondition
{
    public bool IsDeath;

    public override BRIDAVEXSingleConditionType conditionType { get { return BRIDAVEXSingleConditionType.BattleGround_TEAM_DEATH; } }

    public static WCGConditionBattleGroundTeamDeath readCond(string _str)
    {
        var value = readBool(_str, "BattleGround_TEAM_DEATH:1");
        return value == null ? null : new WCGConditionBattleGroundTeamDeath { IsDeath = value.Value };
    }
}

/// <summary>
/// 判断是否到达阵型位置, 格式 BattleGround_Formation_Pos:1
/// </summary>
public class WCGConditionMoveToPos : _AWCGBoolCondition
{
    public bool IsArrive;

    public override BRIDAVEXSingleConditionType conditionType { get { return BRIDAVEXSingleConditionType.BattleGround_Formation_Pos; } }

    public static WCGConditionMoveToPos readCond(string _str)
    {
        var value = readBool(_str, "BattleGround_Formation_Pos:1");
        return value == null ? null : new WCGConditionMoveToPos { IsArrive = value.Value };
    }
}

/// <summary>
/// 判断是否到达队伍后方的位置, 格式 BattleGround_TEAM_RESERVEPOS:1
/// </summary>
public class WCGConditionBattleTeamReservePos : _AWCGBoolCondition
{
    public bool IsArrive;

    public override BRIDAVEXSingleConditionType conditionType { get { return BRIDAVEXSingleConditionType.BattleGround_TEAM_RESERVEPOS; } }

    public static WCGConditionBattleTeamReservePos readCond(string _str)
    {
        var value = readBool(_str, "BattleGround_TEAM_RESERVEPOS:1");
        return value == null ? null : new WCGConditionBattleTeamReservePos { IsArrive = value.Value };
    }
}

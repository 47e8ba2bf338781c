/*
 * Turns '|'-separated effect parameter strings into typed effect records. Each effect class has a
 * static readVariable that asks WCGEffectInfoReader.split for at least the number of fields it
 * needs and returns null when split does. Otherwise it fills a new instance by field position:
 * enum fields go through readEnum, numbers through int.Parse or long.Parse. Each class reports its
 * kind through effectType, one BRIDAVEXEffectType value per class, and every call builds a fresh
 * object with no shared state.
 */
using System;
using TrueSync;

/// <summary>
/// Reads an effect's content: its parameters split by '|'. Too few parameters are logged and
/// the effect is not read (null).
/// </summary>
public static class WCGEffectInfoReader
{
    /// <summary>
    /// Returns all '|' fields of _str, or logs _format next to the bad text and returns null when
    /// there are fewer than _count. Fields beyond _count are kept and the readers ignore them.
    /// Example: "20|0" with _count 2 gives ["20","0"], while "20" gives null.
    /// </summary>
    public static string[] split(string _str, int _count, string _format)
    {
        // Splitting an empty string would yield one empty field, so empty or null input is mapped
        // to zero fields and fails any _count above zero.
        string[] strs = string.IsNullOrEmpty(_str) ? new string[0] : _str.Split('|');
        if (strs.Length < _count)
        {
            SLGBattle.Services.Debug.LogError("效果读取错误 example: " + _format + " 错误信息: " + _str);
            return null;
        }
        return strs;
    }

    /// <summary>
    /// Matches enum names ignoring case and surrounding spaces, so " phys " reads as the PHYS
    /// member. Unknown text makes Enum.Parse throw instead of giving null as split does.
    /// </summary>
    public static T readEnum<T>(string _str) where T : struct
    {
        return (T)Enum.Parse(typeof(T), _str.Trim(), true);
    }
}

/// <summary>
/// 伤害: 类型|基础值|攻击比例|强度比例 (比例万分比), example: PHYS|100|10000|0
/// </summary>
[Serializable]
public class WCGEffectDmg : _AWCGEffectInfo
{
    public BRIDAVEXDmgType DmgType;
    public int BaseValue;
    public int AttRate;
    public int PowRate;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.DMG; } }

    public static WCGEffectDmg readVariable(string _str)
    {
        // Example: "PHYS|100|10000|0" gives DmgType PHYS, BaseValue 100, AttRate 10000 and PowRate
        // 0. A non-numeric field makes int.Parse throw rather than return null.
        var strs = WCGEffectInfoReader.split(_str, 4, "PHYS|100|10000|0");
        if (strs == null) return null;
        var info = new WCGEffectDmg();
        info.DmgType = WCGEffectInfoReader.readEnum<BRIDAVEXDmgType>(strs[0]);
        info.BaseValue = int.Parse(strs[1]);
        info.AttRate = int.Parse(strs[2]);
        info.PowRate = int.Parse(strs[3]);
        return info;
    }
}

/// <summary>
/// 按目标当前血量的伤害: 比例(万分比)|上限, example: 500|2000
/// </summary>
[Serializable]
public class WCGEffectDmgHpPct : _AWCGEffectInfo
{
    public int AttRate;
    public FP MaxVale;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.DMG_HPPCT; } }

    public static WCGEffectDmgHpPct readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "500|2000");
        if (strs == null) return null;
        var info = new WCGEffectDmgHpPct();
        info.AttRate = int.Parse(strs[0]);
        // The int converts implicitly to FP, so "500|2000" gives AttRate 500 and MaxVale 2000.
        info.MaxVale = int.Parse(strs[1]);
        return info;
    }
}

/// <summary>
/// 治疗: 依据|取谁的属性|属性|伤害类型|基础值|强度比例(万分比), example: Attribute|INS|soldierMagAtk|MAGIC|50|5000
/// </summary>
[Serializable]
public class WCGEffectHeal : _AWCGEffectInfo
{
    public EffectGistType GistType;
    public BRIDAVEXEffectTargetType TargetType;
    public SLGGame.RefData.EnumAttribute AttributeType;
    public BRIDAVEXDmgType DmgType;
    public int BaseValue;
    public int PowRate;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.HEAL; } }

    public static WCGEffectHeal readVariable(string _str)
    {
        // Field order is fixed: GistType, TargetType, AttributeType, DmgType, then BaseValue and
        // PowRate, so the example gives BaseValue 50 and PowRate 5000. The four enum fields are
        // case-insensitive.
        var strs = WCGEffectInfoReader.split(_str, 6, "Attribute|INS|soldierMagAtk|MAGIC|50|5000");
        if (strs == null) return null;
        var info = new WCGEffectHeal();
        info.GistType = WCGEffectInfoReader.readEnum<EffectGistType>(strs[0]);
        info.TargetType = WCGEffectInfoReader.readEnum<BRIDAVEXEffectTargetType>(strs[1]);
        info.AttributeType = WCGEffectInfoReader.readEnum<SLGGame.RefData.EnumAttribute>(strs[2]);
        info.DmgType = WCGEffectInfoReader.readEnum<BRIDAVEXDmgType>(strs[3]);
        info.BaseValue = int.Parse(strs[4]);
        info.PowRate = int.Parse(strs[5]);
        return info;
    }
}

/// <summary>
/// 加怒气: 基础值|怒气上限的比例(万分比), example: 20|0
/// </summary>
[Serializable]
public class WCGEffectAddSP : _AWCGEffectInfo
{
    public int BasicValue;
    public int Rate;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.ADD_SP; } }

    public static WCGEffectAddSP readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "20|0");
        if (strs == null) return null;
        return new WCGEffectAddSP { BasicValue = int.Parse(strs[0]), Rate = int.Parse(strs[1]) };
    }
}

/// <summary>
/// 减怒气: 基础值|怒气上限的比例(万分比), example: 20|0
/// </summary>
[Serializable]
public class WCGEffectRemoveSP : _AWCGEffectInfo
{
    public int BasicValue;
    public int Rate;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.RMV_SP; } }

    public static WCGEffectRemoveSP readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "20|0");
        if (strs == null) return null;
        // Uses the same layout and parsing as WCGEffectAddSP; only effectType tells the two apart.
        return new WCGEffectRemoveSP { BasicValue = int.Parse(strs[0]), Rate = int.Parse(strs[1]) };
    }
}

/// <summary>
/// 播放特效: 特效ID, example: 1001
/// </summary>
[Serializable]
public class WCGEffectPlaySfx : _AWCGEffectInfo
{
    public long SfxID;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.PLAY_SFX; } }

    public static WCGEffectPlaySfx readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 1, "1001");
        if (strs == null) return null;
        // Parsed as long, so IDs beyond the int range are accepted.
        return new WCGEffectPlaySfx { SfxID = long.Parse(strs[0]) };
    }
}

/// <summary>
/// 加BUFF: BUFF ID|持续时间(毫秒), example: 3001|5000
/// </summary>
[Serializable]
public class WCGEffectAddBuff : _AWCGEffectInfo
{
    public long BuffID;
    public FP BuffTime;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.ADD_BUF; } }

    public static WCGEffectAddBuff readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "3001|5000");
        if (strs == null) return null;
        // The milliseconds are scaled by 0.001 in FP, so "3001|5000" gives BuffID 3001 and a
        // BuffTime of about 5.
        return new WCGEffectAddBuff { BuffID = long.Parse(strs[0]), BuffTime = (FP)int.Parse(strs[1]) * (FP)0.001f };
    }
}

/// <summary>
/// 打断: 无参数
/// </summary>
[Serializable]
public class WCGEffectInterrupt : _AWCGEffectInfo
{
    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.INTERRUPT; } }

    public static WCGEffectInterrupt readVariable(string _str)
    {
        // Reads no fields, so it ignores _str, even null, and never returns null.
        return new WCGEffectInterrupt();
    }
}

/// <summary>
/// 驱散(移除增益): 低于此等级的BUFF|个数(-1为全部), example: 3|-1
/// </summary>
[Serializable]
public class WCGEffectDispel : _AWCGEffectInfo
{
    public int BuffLvl;
    public int BuffNum;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.DISPEL; } }

    public static WCGEffectDispel readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "3|-1");
        if (strs == null) return null;
        // Example: "3|-1" gives BuffLvl 3 and keeps BuffNum as -1; neither value is range-checked
        // here.
        return new WCGEffectDispel { BuffLvl = int.Parse(strs[0]), BuffNum = int.Parse(strs[1]) };
    }
}

/// <summary>
/// 净化(移除减益): 低于此等级的BUFF|个数(-1为全部), example: 3|-1
/// </summary>
[Serializable]
public class WCGEffectPurify : _AWCGEffectInfo
{
    public int BuffLvl;
    public int BuffNum;

    public override BRIDAVEXEffectType effectType { get { return BRIDAVEXEffectType.PURIFY; } }

    public static WCGEffectPurify readVariable(string _str)
    {
        var strs = WCGEffectInfoReader.split(_str, 2, "3|-1");
        if (strs == null) return null;
        // Same layout and parsing as WCGEffectDispel; only effectType differs.
        return new WCGEffectPurify { BuffLvl = int.Parse(strs[0]), BuffNum = int.Parse(strs[1]) };
    }
}

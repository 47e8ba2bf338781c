using System;
using System.Collections.Generic;

/// <summary>
/// Whom an effect's numbers are taken from: the target (TAR) or the caster itself (INS).
/// </summary>
public enum BRIDAVEXEffectTargetType
{
    NONE,
    TAR,
    INS,
}

/// <summary>
/// What a heal is counted from: an attribute, the damage of the caster's active skill, or the
/// force formula (SkillUtils.FormulaCalculate).
/// </summary>
public enum EffectGistType
{
    Attribute,
    Damage,
    Formula,
}

/// <summary>
/// One effect of an Effect row's EffectInfoList: its type, whom it reads, and its content, parsed
/// on first use.
/// </summary>
[Serializable]
public class WCGEffectSerializeInfo
{
    public BRIDAVEXEffectType effect_type;
    public BRIDAVEXEffectTargetType target_type;
    public string effect_info_str;

    [NonSerialized]
    private bool _m_bHasInit = false;
    [NonSerialized]
    private _AWCGEffectInfo _m_eiEffectInfo = null;
    public _AWCGEffectInfo effectInfo
    {
        get
        {
            if (!_m_bHasInit)
            {
                _m_bHasInit = true;
                _m_eiEffectInfo = _AWCGEffectInfo.readEffectInfo(effect_type, effect_info_str);
                if (null == _m_eiEffectInfo)
                {
                    throw new KeyNotFoundException("效果没有读取成功: " + effect_type + ":" + effect_info_str);
                }
            }
            return _m_eiEffectInfo;
        }
    }

    /// <summary>
    /// 读取效果列表
    /// 效果之间以;分割, 每个效果的格式 BRIDAVEXEffectType:BRIDAVEXEffectTargetType:内容
    /// 内容的格式 参数1|参数2|...|参数n, 交由对应的effect的readVariable解析
    /// example: DMG:TAR:PHYS|100|10000|0;ADD_BUF:TAR:3001|5000
    /// An empty string gives an empty list.
    /// </summary>
    public static List<WCGEffectSerializeInfo> readEffectList(string _str)
    {
        List<WCGEffectSerializeInfo> listEffect = new List<WCGEffectSerializeInfo>();
        if (string.IsNullOrEmpty(_str)) return listEffect;
        string[] tmpEffectStrs = _str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < tmpEffectStrs.Length; ++i)
        {
            // The content may hold colons of its own, so only the first two split it.
            string[] tmp_str_spl = tmpEffectStrs[i].Trim().Split(new char[] { ':' }, 3);
            WCGEffectSerializeInfo effect_info = new WCGEffectSerializeInfo();
            effect_info.effect_type = (BRIDAVEXEffectType)Enum.Parse(typeof(BRIDAVEXEffectType), tmp_str_spl[0], true);
            effect_info.target_type = tmp_str_spl.Length > 1
                ? (BRIDAVEXEffectTargetType)Enum.Parse(typeof(BRIDAVEXEffectTargetType), tmp_str_spl[1], true)
                : BRIDAVEXEffectTargetType.TAR;
            effect_info.effect_info_str = tmp_str_spl.Length > 2 ? tmp_str_spl[2] : string.Empty;
            listEffect.Add(effect_info);
        }
        return listEffect;
    }
}

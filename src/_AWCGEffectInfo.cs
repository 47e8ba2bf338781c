/*
 * Serializable base for effect descriptions, each of which reports its effect type. readEffectInfo
 * builds one from text by switching on the type and calling the matching concrete class's
 * readVariable. It returns null for any type without a case, so callers must check the result.
 */
using System;

//=============================================================================
// public abstract class _AWCGEffectInfo

[Serializable]
public abstract class _AWCGEffectInfo {
    public abstract BRIDAVEXEffectType effectType { get; }

    protected _AWCGEffectInfo() {
    }

    /// <summary>
    /// Parsing _infoStr is left entirely to the chosen class's readVariable.
    /// </summary>
    public static _AWCGEffectInfo readEffectInfo(BRIDAVEXEffectType _effectType, string _infoStr) {
        switch (_effectType) {
        case BRIDAVEXEffectType.HEAL:
            return WCGEffectHeal.readVariable(_infoStr);
        case BRIDAVEXEffectType.DMG:
            return WCGEffectDmg.readVariable(_infoStr);
        case BRIDAVEXEffectType.RMV_SP:
            return WCGEffectRemoveSP.readVariable(_infoStr);
        case BRIDAVEXEffectType.ADD_SP:
            return WCGEffectAddSP.readVariable(_infoStr);
        case BRIDAVEXEffectType.PLAY_SFX:
            return WCGEffectPlaySfx.readVariable(_infoStr);
        case BRIDAVEXEffectType.ADD_BUF:
            return WCGEffectAddBuff.readVariable(_infoStr);
        case BRIDAVEXEffectType.INTERRUPT:
            return WCGEffectInterrupt.readVariable(_infoStr);
        case BRIDAVEXEffectType.DISPEL:
            return WCGEffectDispel.readVariable(_infoStr);
        case BRIDAVEXEffectType.PURIFY:
            return WCGEffectPurify.readVariable(_infoStr);
        case BRIDAVEXEffectType.DMG_HPPCT:
            return WCGEffectDmgHpPct.readVariable(_infoStr);
        // Any effect type not listed above falls through to null.
        default:
            return null;
        }
    }
}

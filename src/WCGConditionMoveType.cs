using SLGGame;

/// <summary>
/// 判断 move type
/// </summary>
public class WCGConditionMoveType : _AWCGBasicSingleCondition
{
    /// <summary>
    /// Holds the move-type bit flags listed on readCond.
    /// </summary>
    private int _m_iMoveType;

    public int MoveType
    {
        get { return _m_iMoveType; }
    }

    public override BRIDAVEXSingleConditionType conditionType
    {
        get { return BRIDAVEXSingleConditionType.MOVE_TYPE; }
    }

    /// <summary>
    /// 解析 move type ，规定的字符串格式 move_type:类型 example: move_type:1
    /// 
    /// 移动方式
    ///  0x01  能移动
    ///  0x02  战术移动
    ///  0x04  快速移动
    ///  0x08  可反击 
    ///  0x10  强制反击   
    ///  0x20  自由攻击
    ///  0x40  偷袭时移动
    /// </summary>
    public static WCGConditionMoveType readCond(string _str)
    {
        WCGConditionMoveType result = new WCGConditionMoveType();
        // The expected format is move_type:<value>.
        string[] strs = _str.Split(':');
        try
        {
            result._m_iMoveType = WCGResCommon.readMoveTypeBitValue(strs, 0);
        }
        catch (System.Exception e)
        {
            SLGBattle.Services.Debug.LogException(e);
            SLGBattle.Services.Debug.LogError("条件读取错误 - 移动类型 example: move_type:... 错误信息: " + _str);
            // Any parse exception is logged, and the result is null, so callers must check for
            // null.
            return null;
        }

        return result;
    }
}

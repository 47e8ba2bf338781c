/*
 * Serializable base that pairs mainId with subId; subclasses add their own fields.
 */
using System;

/// <summary>
/// 资源索引信息基类，以主id与子id定位一个资源对象
/// </summary>
[Serializable]
public abstract class ALBasicResIndexInfo
{
    public int mainId;
    public int subId;

    protected ALBasicResIndexInfo()
    {
    }
}

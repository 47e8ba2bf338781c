/*
 * Abstract base for resource indexes: subclasses supply the asset path and object name, and
 * readIndex fills the inherited mainId and subId from text. Cloning and id-only equality are
 * shared by every subclass.
 */
using System;
using UnityEngine;

[Serializable]
public abstract class WCGBasicResIndexInfo : ALBasicResIndexInfo
{
    public abstract string assetPath
    {
        get;
    }

    public abstract string objName
    {
        get;
    }

    /// <summary>
    /// 读取"主id||子id"格式的索引，格式错误时两个id为0
    /// </summary>
    public void readIndex(string _str, string _columnName = "")
    {
        mainId = 0;
        subId = 0;
        if (string.IsNullOrEmpty(_str))
            return;

        // Only an exact two-part split is accepted: "12||3" gives 12 and 3, while "12|3" or
        // "1||2||3" is logged and zeroed.
        string[] _t_ids = _str.Split(new string[] { "||" }, StringSplitOptions.None);
        if (_t_ids.Length != 2 || !int.TryParse(_t_ids[0], out mainId) || !int.TryParse(_t_ids[1], out subId))
        {
            // The ids are reset again because TryParse may already have written mainId before a
            // later check fails; otherwise "12||x" would leave mainId at 12.
            mainId = 0;
            subId = 0;
            Debug.LogErrorFormat("资源索引格式错误: {0} {1}", _columnName, _str);
        }
    }

    protected WCGBasicResIndexInfo()
    {
    }

    public object Clone()
    {
        return MemberwiseClone();
    }

    public static bool IsEqual(WCGBasicResIndexInfo _a1, WCGBasicResIndexInfo _a2)
    {
        if (object.ReferenceEquals(_a1, _a2))
        {
            return true;
        }
        else if (_a1 != null && _a2 != null)
        {
            return _a1.mainId == _a2.mainId && _a1.subId == _a2.subId;
        }
        else
        {
            return false;
        }
    }

}

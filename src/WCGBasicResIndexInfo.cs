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

    protected WCGBasicResIndexInfo()
    {
    }

    /// <summary>
    /// Shallow copy; callers must cast the result back to the concrete type.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// Compares ids only, so a sprite index and a texture index with equal mainId and subId count
    /// as equal.
    /// </summary>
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

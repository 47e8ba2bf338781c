/*
 * Index for the sfx folder. The static helpers return the same path and name strings as the
 * properties but take raw ids, so no instance is needed.
 */
using System;
using UnityEngine;

[Serializable]
public class WCGGSfxIndex : WCGBasicResIndexInfo
{
    public WCGGSfxIndex()
    {
    }

    public override string assetPath
    {
        get { return "sfx/sfx_" + mainId; }
    }

    public override string objName
    {
        get { return "sfx_" + mainId + "_" + subId; }
    }

    public static string getAssetPath(int _mainId)
    {
        return "sfx/sfx_" + _mainId;
    }

    public static string getObjName(int _mainId, int _subId)
    {
        return "sfx_" + _mainId + "_" + _subId;
    }
}

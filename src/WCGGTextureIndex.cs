/*
 * Texture index with the asset path "tex/tex_<mainId>" and the object name "tex_<mainId>_<subId>".
 * Static twins take the ids directly, so no index object is needed.
 */
using System;
using UnityEngine;

[Serializable]
public class WCGGTextureIndex : WCGBasicResIndexInfo
{
    public WCGGTextureIndex()
    {
    }

    public override string assetPath
    {
        get { return "tex/tex_" + mainId; }
    }

    public override string objName
    {
        get { return "tex_" + mainId + "_" + subId; }
    }

    public static string getAssetPath(int _mainId)
    {
        return "tex/tex_" + _mainId;
    }

    public static string getObjName(int _mainId, int _subId)
    {
        return "tex_" + _mainId + "_" + _subId;
    }
}

/*
 * Scene index whose asset path, unlike the other index types, ends in ".unity3d"; the object name
 * adds subId.
 */
using System;

[Serializable]
public class WCGPSceneIndex : WCGBasicResIndexInfo
{
    public WCGPSceneIndex()
    {
    }

    public override string assetPath
    {
        get{ return "scenes/pscene_" + mainId + ".unity3d"; }
    }

    public override string objName
    {
        get{ return "pscene_" + mainId + "_" + subId; }
    }
}

/*
 * Scene index with the asset path "scenes/gscene_<mainId>" and the object name
 * "gscene_<mainId>_<subId>".
 */
using System;

[Serializable]
public class WCGGSceneIndex : WCGBasicResIndexInfo
{
    public WCGGSceneIndex()
    {

    }

    public override string assetPath
    {
        get{ return "scenes/gscene_" + mainId; }
    }

    public override string objName
    {
        get{ return "gscene_" + mainId + "_" + subId; }
    }

}

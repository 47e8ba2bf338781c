/*
 * Resource index in the sfx folder: the asset is "sfx/sfx_<mainId>" and the object is
 * "sfx_<mainId>_<subId>".
 */
using System;

[Serializable]
public class ResourcesBubbleIndex : WCGBasicResIndexInfo
{
    public ResourcesBubbleIndex()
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
}

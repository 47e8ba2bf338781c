/*
 * Scene index on the SLGGame base; the bundle path "scenes/pscene_<mainId>" has no ".unity3d"
 * suffix, unlike WCGPSceneIndex.
 */
using System;
using SLGGame;

[Serializable]
public class SLGPSceneIndex : SLGGame.SLGBasicResIndexInfo
{
    public SLGPSceneIndex()
    {
    }

    public override string assetPath
    {
        get { return "scenes/pscene_" + mainId; }
    }

    public override string objName
    {
        get { return "pscene_" + mainId + "_" + subId; }
    }
}

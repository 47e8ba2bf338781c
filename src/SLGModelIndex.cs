/*
 * Actor model index on the SLGGame base: the asset is "actor/actor_<mainId>" and the object is
 * "actor_<mainId>_<subId>".
 */
using System;
using SLGGame;

[Serializable]
public class SLGModelIndex : SLGGame.SLGBasicResIndexInfo
{
    public SLGModelIndex()
    {
    }

    public override string assetPath
    {
        get { return "actor/actor_" + mainId; }
    }

    public override string objName
    {
        get { return "actor_" + mainId + "_" + subId; }
    }
}

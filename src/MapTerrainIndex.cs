/*
 * Terrain resource index; both the asset path and the object name come from mainId alone, never
 * subId.
 */
using System;
using UnityEngine;

[Serializable]
public class MapTerrainIndex : WCGBasicResIndexInfo
{
    public MapTerrainIndex()
    {
    }

    public override string assetPath
    {
        get { return "terrain/terrain_" + mainId; }
    }

    public override string objName
    {
        get { return "terrain_" + mainId; }
    }
}

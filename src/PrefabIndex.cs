/*
 * Prefab resource index that builds its paths from the inherited ids and parses
 * semicolon-separated lists of "main||sub" entries into index objects. The static helpers build
 * the same strings from raw ids, with no instance needed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PrefabIndex : WCGBasicResIndexInfo
{
    public PrefabIndex()
    {
    }

    public override string assetPath
    {
        get { return "ui/prefab_" + mainId; }
    }

    public override string objName
    {
        get { return "prefab_" + mainId + "_" + subId; }
    }

    public static List<PrefabIndex> readIndexList(string _str, string _columnName = "")
    {
        List<PrefabIndex> result = new List<PrefabIndex>();

        PrefabIndex node = null;

        // Empty pieces are dropped, so "1||2;;3||4;" yields two entries. A malformed piece still
        // adds an entry, which readIndex zeroes.
        string[] indexStrList = _str.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
        for (int idx = 0; idx < indexStrList.Length; idx++)
        {
            node = new PrefabIndex();
            node.readIndex(indexStrList[idx], _columnName);
            result.Add(node);
        }

        return result;
    }

    public static string getAssetPath(int _mainId)
    {
        return "ui/prefab_" + _mainId;
    }

    public static string getObjName(int _mainId, int _subId)
    {
        return "prefab_" + _mainId + "_" + _subId;
    }
}

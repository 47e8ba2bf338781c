/*
 * Sprite index built on the shared base. The properties give the "sprites/spt_" path and name,
 * readIndexList turns a semicolon list of "main||sub" entries into indexes, and the static helpers
 * build the strings from raw ids.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class WCGGSpriteIndex : WCGBasicResIndexInfo
{
    public WCGGSpriteIndex()
    {
    }

    public override string assetPath
    {
        get { return "sprites/spt_" + mainId; }
    }

    public override string objName
    {
        get { return "spt_" + mainId + "_" + subId; }
    }

    public static List<WCGGSpriteIndex> readIndexList(string _str, string _columnName = "")
    {
        List<WCGGSpriteIndex> result = new List<WCGGSpriteIndex>();

        WCGGSpriteIndex node = null;

        // Empty pieces are removed first, so "3||1;;" yields one index. A malformed piece still
        // yields an index, with both ids 0.
        string[] indexStrList = _str.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
        for (int idx = 0; idx < indexStrList.Length; idx++)
        {
            node = new WCGGSpriteIndex();
            node.readIndex(indexStrList[idx], _columnName);
            result.Add(node);
        }

        return result;
    }

    public static string getAssetPath(int _mainId)
    {
        return "sprites/spt_" + _mainId;
    }

    public static string getObjName(int _mainId, int _subId)
    {
        return "spt_" + _mainId + "_" + _subId;
    }
}

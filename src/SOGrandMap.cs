/*
 * Holds a world map's list of point records as an asset; static helpers turn an id such as 5 into
 * the path "map/map_5" and the object name "map_5".
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

// 世界地图
public class SOGrandMap : ScriptableObject
{
    public List<GroundMapRefObj> pointList = new List<GroundMapRefObj>();

    public static string GetAssetPath(int _mainId)
    {
        string _path = "map/map_" + _mainId;

        return _path;
    }

    public static string GetObjName(int _mainId)
    {
        string _objName = "map_" + _mainId;

        return _objName;
    }
}

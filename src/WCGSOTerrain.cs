using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WCGSOTerrain : ScriptableObject
{
  ///////////////////////////////////////////////////////
  /// world map中地图大小
  ///////////////////////////////////////////////////////
  public int width;
  public int height;
  public List<short> pointList = new List<short>();

  ///////////////////////////////////////////////////////
  /// viking地图构造
  ///////////////////////////////////////////////////////
  public short[,] makeMapData()
  {
    // Point i goes to [i/height, i%height], so the first index runs over width; with height 10,
    // i=23 lands at [2,3]. The list must hold at most width*height points.
    short[,] _mData = new short[width,height];
    for(int i = 0; i < pointList.Count; i++)
    {
      int _r = i/height;
      int _c = i%height;
      _mData[_r,_c] = pointList[i];
    }
    return _mData;
  }

#region static methods 

  /// <summary>
  /// Uses the same path scheme as SoMap; for example, id 7 gives "terrain/terrain_7" and
  /// "terrain_7".
  /// </summary>
  public static string GetAssetPath(int _mainId)
  {
    string _path = "terrain/terrain_"+_mainId;

    return _path;
  }

  public static string GetObjName(int _mainId)
  {
    string _objName = "terrain_"+_mainId;

    return _objName;
  }
#endregion 
}

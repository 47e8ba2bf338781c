/*
 * Static helpers build actor asset strings; for example, ids 3 and 2 give "actor/actor_3" and
 * "actor_3_2".
 */
using UnityEngine;

public class SLGSOModel : ScriptableObject
{
  public static string GetAssetPath(int _mainId)
  {
    string _path = "actor/actor_"+_mainId;

    return _path;
  }

  public static string GetObjName(int _mainId, int _subId)
  {
    string _objName = "actor_"+_mainId+"_"+_subId;
    return _objName;
  }
}

/*
 * Defines the reference record for one world-map object, and the set asset that stores such
 * records. Each record carries display, placement and level values, and its int id doubles as the
 * long _refId key. Clone builds a new record from an existing one. GetGrandMapRef loads the set
 * through Resources instead of through the assetPath bundle name.
 */
using UnityEngine;
using System;
using GarvaFen;

[System.Serializable]
public class GroundMapObjectRefObj : _IALBasicRefObj
{
    public int id;

    public string spriteName;

    public string name;

    public int occupy;

    public bool isPlace;

    public MapObjectElement mapObjectElement;

    public float offset_X;

    public float offset_Y;

    public MapElement mapElement;

    public int level;

    public int relateId;

    #region IWLBasicRefObj Members

    public long _refId
    {
        get
        {
            return id;
        }
    }

    /// <summary>
    /// Null input returns null. Otherwise a new record is made, and all eleven fields are assigned
    /// from the source in one initializer.
    /// </summary>
    public static GroundMapObjectRefObj Clone(GroundMapObjectRefObj _obj)
    {
        if (_obj == null)
        {
            return null;
        }

        GroundMapObjectRefObj _newObj = new GroundMapObjectRefObj
        {
            id = _obj.id,
            spriteName = _obj.spriteName,
            name = _obj.name,
            occupy = _obj.occupy,
            isPlace = _obj.isPlace,
            mapObjectElement = _obj.mapObjectElement,
            offset_X= _obj.offset_X,
            offset_Y= _obj.offset_Y,
            mapElement=_obj.mapElement,
            level=_obj.level,
            relateId=_obj.relateId
        };
        return _newObj;
    }
    #endregion
}

public class SOGrandMapObjectRefSet : _TALSOBasicRefSet<GroundMapObjectRefObj>
{
    public static string assetPath
    {
        get
        {
            string _path = "refdata/game_refdata";
            return _path;
        }
    }

    public static string objName
    {
        get
        {
            return "GrandMapObject";
        }
    }

    /// <summary>
    /// Loads from "build_res/__DLExport/GrandMapObject". Resources.Load gives null when no asset of
    /// this type is found at that path, so callers must check the result.
    /// </summary>
    public static SOGrandMapObjectRefSet GetGrandMapRef()
    {
        SOGrandMapObjectRefSet obj = null;
        obj = Resources.Load<SOGrandMapObjectRefSet>("build_res/__DLExport/" + SOGrandMapObjectRefSet.objName);
        return obj;
    }
}

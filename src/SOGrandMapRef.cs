/*
 * Defines the per-point reference record of the world map and the set asset that stores it. A
 * point holds its int id, its short grid coordinates posX and posY, several short values, and an
 * isPlace flag. The id, widened to long, is the _refId key. SOGrandMap.pointList keeps these
 * records.
 */
using UnityEngine;
using System;
using GarvaFen;

[System.Serializable]
public class GroundMapRefObj : _IALBasicRefObj
{
    public int id;
    public short posX;
    public short posY;
    public short bottomRefObj;
    public short topObj;
    public short belong;
    public short RangeInCity;
    public bool isPlace;
    #region IWLBasicRefObj Members

    public long _refId
    {
        get
        {
            return id;
        }
    }


    /// <summary>
    /// Null in gives null out; otherwise all eight fields are copied by value into a fresh record.
    /// </summary>
    public static GroundMapRefObj Clone(GroundMapRefObj _obj)
    {
        if (_obj == null)
        {
            return null;
        }

        GroundMapRefObj _newObj = new GroundMapRefObj
        {
            id = _obj.id,
            posX = _obj.posX,
            posY = _obj.posY,
            bottomRefObj = _obj.bottomRefObj,
            topObj = _obj.topObj,
            belong = _obj.belong,
            isPlace = _obj.isPlace,
            RangeInCity = _obj.RangeInCity
        };
        return _newObj;
    }
    #endregion
}

public class SOGrandMapRefSet : _TALSOBasicRefSet<GroundMapRefObj>
{

    public static string assetPath
    {
        get
        {
            string _path = "refdata/map";
            return _path;
        }
    }

    public static string objName
    {
        get
        {
            return "GrandMap";
        }
    }

    /// <summary>
    /// Reads "build_res/___MapGrand/GrandMap" from Resources and ignores assetPath; the result is
    /// null if the asset is missing.
    /// </summary>
    public static SOGrandMapRefSet GetGrandMapRef()
    {
        SOGrandMapRefSet obj = null;
        obj = Resources.Load<SOGrandMapRefSet>("build_res/___MapGrand/" + SOGrandMapRefSet.objName);
        return obj;
    }
}

/*
 * ScriptableObject storing x,y grid pairs as a list of lists. Each inner list is wrapped in a
 * class because Unity cannot serialize nested lists directly.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class GridInfoXY
{
    public int x;
    public int y;

    public GridInfoXY()
    {
    }

}

[Serializable]
public class GridInfoXYList
{
    public List<GridInfoXY> gridXYInfoList = new List<GridInfoXY>();

    public GridInfoXYList()
    {
    }

}

[Serializable]
public class GridInfo : ScriptableObject
{
    public List<GridInfoXYList> gridInfoList = new List<GridInfoXYList>();

    public GridInfo()
    {
    }

}

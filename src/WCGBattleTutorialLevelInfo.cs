/*
 * Describes where a tutorial window lives: an asset path, the window object name, plus optional
 * detail path and click event. It parses these from "path:objectName" text, either singly or as a
 * '|'-separated list. makeIndexName builds the key that the tutorial scene uses to cache loaded
 * windows.
 */
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
using UnityEngine;

[Serializable]
public class WCGBattleTutorialLevelInfo
{
    public string assetPath;
    public string wndObjName;
    public string detailPath;
    public string clickEvent;

    public WCGBattleTutorialLevelInfo()
    {

    }

    static public WCGBattleTutorialLevelInfo readInfo(string _str, string _columnName = "", string _detailPath = "", string _clickEvent = "")
    {
        WCGBattleTutorialLevelInfo tRet = new WCGBattleTutorialLevelInfo();
        tRet.readIndex(_str, _columnName, _detailPath, _clickEvent);
        return tRet;
    }

    public void readIndex(string _str, string _columnName = "", string _detailPath = "", string _clickEvent = "")
    {
        // For example, "ui/tut.unity3d:WndA" gives assetPath "ui/tut" and wndObjName "WndA". Parts
        // after the second are ignored. With fewer than two non-empty parts a warning is logged
        // and all fields keep their previous values.
        string[] tSplitArr = _str.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);
        if (tSplitArr.Length < 2)
        {
            Debug.LogWarning("没有配置 教程窗口对象名! columnName: " + _columnName);
            return;
        }
        assetPath = tSplitArr[0];
        assetPath = assetPath.Replace(".unity3d", string.Empty);
        wndObjName = tSplitArr[1];
        detailPath = _detailPath;
        clickEvent = _clickEvent;
    }

    public void setValue(string _strAssetPath, string _objName)
    {
        this.assetPath = _strAssetPath;
        this.wndObjName = _objName;
    }

    static public List<WCGBattleTutorialLevelInfo> readSpecialNoticeInfoList(string _str)
    {
        List<WCGBattleTutorialLevelInfo> tRetList = new List<WCGBattleTutorialLevelInfo>();
        if (_str == null || _str.Length <= 0)
        {
            return tRetList;
        }

        // Empty pieces are not removed, and parsing failures are still added. So "a:b||c:d" yields
        // three entries, the middle one with unset fields. List entries never get a detail path or
        // click event.
        string[] tSplitArr = _str.Split('|');
        for (int i = 0; i < tSplitArr.Length; ++i)
        {
            WCGBattleTutorialLevelInfo tInfo = new WCGBattleTutorialLevelInfo();
            tInfo.readIndex(tSplitArr[i]);
            tRetList.Add(tInfo);
        }

        return tRetList;
    }

    public string makeIndexName()
    {
        return assetPath + "/" + wndObjName;
    }

    public override string ToString()
    {
        return string.Format("{0}:{1}", assetPath, wndObjName);
    }
}

/*
 * Item id and count parsed from text such as "10032:2;10034:4;". getItemDataList splits on
 * semicolons and passes each piece to read, which splits on the colon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// define item data type, used to describe item
// 10032:2;10034:4;
[Serializable]
public class WCGCommonItemData
{
    public long uniform_id;
    public int num;

    public WCGCommonItemData()
    {

    }

    public static List<WCGCommonItemData> getItemDataList(string _str)
    {
        // Null or empty input returns null, not an empty list.
        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGCommonItemData node = null;
        string[] strAttributesList = _str.Split(';');
        List<WCGCommonItemData> result = new List<WCGCommonItemData>();

        for (int idx = 0; idx < strAttributesList.Length; idx++)
        {
            // A trailing semicolon leaves an empty last piece, which is skipped here.
            if (string.IsNullOrEmpty(strAttributesList[idx]))
            {
                continue;
            }

            node = read(strAttributesList[idx]);
            // Pieces that read rejects are dropped, so "1:2;bad;3:4" gives two items after one
            // logged error.
            if (node != null)
            {
                result.Add(node);
            }
        }

        return result;
    }


    public static WCGCommonItemData read(string _str)
    {
        WCGCommonItemData result = new WCGCommonItemData();

        if (!string.IsNullOrEmpty(_str))
        {
            string[] strAttriList = _str.Split(':');
            // Exactly one colon is required, so "10032:2" gives id 10032 and count 2. A
            // non-numeric part makes Parse throw, and that exception is not caught here.
            if (strAttriList.Length == 2)
            {
                result.uniform_id = Int64.Parse(strAttriList[0]);
                result.num = Int32.Parse(strAttriList[1]);

                return result;
            }
            else
            {
                Debug.LogError("数据解析失败， " + _str);
                return null;
            }
        }
        else
        {
            return null;
        }
    }
}

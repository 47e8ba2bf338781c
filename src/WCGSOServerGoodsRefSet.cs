/*
 * Reference set of WCGServerGoodsRefObj records, found as the object "server_goods" in
 * "refdata/game_refdata.unity3d".
 */
using UnityEngine;

public class WCGSOServerGoodsRefSet : GarvaFen._TALSOBasicRefSet<WCGServerGoodsRefObj>
{
    public static string assetPath
    {
        get { return "refdata/game_refdata.unity3d"; }
    }

    public static string objName
    {
        get { return "server_goods"; }
    }
}

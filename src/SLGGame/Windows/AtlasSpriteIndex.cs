/*
 * Resource index for a world map ground sprite: every index points at the same asset bundle, and
 * the sprite name joins the two ids, so mainId 3 and subId 12 name "spt_3_12".
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// 大地图地表图集中的图片索引：图集在 DmConstant.WorldMapGroundAssetBundlePath 中，图片名由主id与子id组成
    /// </summary>
    [Serializable]
    public class AtlasSpriteIndex : WCGBasicResIndexInfo
    {
        public override string assetPath
        {
            get { return DmConstant.WorldMapGroundAssetBundlePath; }
        }

        public override string objName
        {
            get { return getObjName(mainId, subId); }
        }

        public static string getObjName(int _mainId, int _subId)
        {
            return "spt_" + _mainId + "_" + _subId;
        }
    }
}

/*
 * Resource index for a world-map terrain block. Its asset path and object name both come from
 * SOGrandMap using only the main id, so entries that share a main id load the same asset.
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// 世界地图地形块（SOGrandMap）的资源索引：路径与对象名只由主 id 决定（见 SOGrandMap）
    /// </summary>
    [Serializable]
    public class GrandMapIndex : SLGBasicResIndexInfo
    {
        public GrandMapIndex()
        {
        }

        public override string assetPath
        {
            get { return SOGrandMap.GetAssetPath(mainId); }
        }

        public override string objName
        {
            get { return SOGrandMap.GetObjName(mainId); }
        }
    }
}

/*
 * Looks up a sprite by name in the world map ground asset bundle held by the resource module,
 * returning null when that bundle is not among its loaded ones.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 从已加载的大地图地表图集中取图片；图集未加载或没有该图片时返回 null
        /// </summary>
        public static Sprite GetWorldMapSprite(string _spriteName)
        {
            ALAssetBundleObj _t_atlas = SLGGameResModule.instance.GetLoadedAssetBundle(DmConstant.WorldMapGroundAssetBundlePath);
            if (null == _t_atlas)
                return null;
            return _t_atlas.load<Sprite>(_spriteName);
        }
    }
}

/*
 * Loads a city terrain SoMap. CityTerrainLoadedObjInfo maps ids to an asset path and a name
 * through SoMap, reports SLGGameResModule and CityMapTerrainResCore.instance, and wraps itself in
 * a CityTerrainResObj. The loaded SoMap is returned unchanged to every caller.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 城市地形加载信息
    /// </summary>
    public class CityTerrainLoadedObjInfo : _ATALLoadedObjInfo<SoMap>
    {
        protected internal CityTerrainLoadedObjInfo(MapTerrainIndex _indexInfo) : base(_indexInfo) { }
        protected internal CityTerrainLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

        /// <summary>
        /// 资源路径
        /// </summary>
        /// <param name="_mainId"></param>
        /// <param name="_subId"></param>
        /// <returns></returns>
        protected override string _getAssetPath(int _mainId, int _subId)
        {
            // _subId is ignored here and in _getObjName, so (2, 0) and (2, 7) resolve to exactly
            // the same path and name.
            return SoMap.GetAssetPath(_mainId);
        }
        /// <summary>
        /// 资源名字
        /// </summary>
        /// <param name="_mainId"></param>
        /// <param name="_subId"></param>
        /// <returns></returns>
        protected override string _getObjName(int _mainId, int _subId)
        {
            return SoMap.GetObjName(_mainId);
        }
        /// <summary>
        /// 资源核心
        /// </summary>
        /// <returns></returns>
        protected override ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }
        protected override _ATALObjCore<SoMap> _getObjCore()
        {
            // Each terrain info reports CityMapTerrainResCore.instance as its owner, whichever
            // code created it.
            return CityMapTerrainResCore.instance;
        }
        /// <summary>
        /// 资源对象
        /// </summary>
        /// <returns></returns>
        protected override _ATALObjResObj<SoMap> _createResObj()
        {
            return new CityTerrainResObj(this);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override SoMap _cloneObj()
        {
            // No copy is made. The shared SoMap is returned, and _releaseCloneObj has nothing to
            // free.
            return this.obj;
        }
        /// <summary>
        /// 释放克隆对象
        /// </summary>
        /// <param name="_obj"></param>
        public override void _releaseCloneObj(SoMap _obj) { }
        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="_obj"></param>
        protected override void _onInitObj(SoMap _obj) { }
        protected override void _onDiscard() { }
    }


    public class CityTerrainResObj : _ATALObjResObj<SoMap>
    {
        protected internal CityTerrainResObj(_ATALLoadedObjInfo<SoMap> _loadedInfo) : base(_loadedInfo) { }

        public override _ATALObjResObj<SoMap> cloneResObj()
        {
            // A clone is a new result object over the same loadedInfo.
            return new CityTerrainResObj(this.loadedInfo);
        }
    }
}

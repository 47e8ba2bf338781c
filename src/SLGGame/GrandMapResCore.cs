/*
 * Registers a grand-map resource core with SLGGameResModule and supplies the loaded-info and
 * resource-object types that its generic base works with. The core creates one
 * GrandMapLoadedObjInfo per main/sub id pair. That info resolves the asset path and object name
 * from SOGrandMap using the main id alone, and points back to the module and the core singleton.
 * It also builds GrandMapResObj wrappers, whose clones share the same info.
 */
using System;
using UnityEngine;
using GarvaFen;



namespace SLGGame
{

    public class GrandMapResCore : _ATALObjCore<SOGrandMap>, SLGResCoreInterface
    {
        /// <summary>
        /// The field initializer creates the shared instance when the class is first used, so the
        /// module has received it through the constructor before any caller reads instance.
        /// </summary>
        static GrandMapResCore _g_instance = new GrandMapResCore();
        public GrandMapResCore()
        {
            // Registration happens in the constructor, so any instance created here, including the
            // lazy fallback below, is added to the module.
            SLGGameResModule.instance.AddResCore(this);
        }
        //class static
        public static GrandMapResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new GrandMapResCore();
                }

                return _g_instance;
            }
        }

        public void discard()
        {
            // Only the loaded-info table is cleared; nothing here removes the core from the
            // module.
            _m_dLoadedObjInfoDic.Clear();
        }

        protected override _ATALLoadedObjInfo<SOGrandMap> _createLoadedObjInfo(Int32 _mainId, Int32 _subId)
        {
            return new GrandMapLoadedObjInfo(_mainId, _subId);
        }
    }

    //lod resobj
    public class GrandMapLoadedObjInfo : _ATALLoadedObjInfo<SOGrandMap>
    {
        //constructor
        protected internal GrandMapLoadedObjInfo(MapTerrainIndex _indexInfo) : base(_indexInfo)
        {

        }

        protected internal GrandMapLoadedObjInfo(Int32 _mainId, Int32 _subId) : base(_mainId, _subId)
        {

        }

        //protected override function
        protected override string _getAssetPath(Int32 _mainId, Int32 _subId)
        {
            // _subId is ignored here and in _getObjName, so infos that share a main id resolve to
            // the same asset and name.
            return SOGrandMap.GetAssetPath(_mainId);
        }

        protected override string _getObjName(Int32 _mainId, Int32 _subId)
        {
            return SOGrandMap.GetObjName(_mainId);
        }

        protected override GarvaFen.ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }

        protected override _ATALObjCore<SOGrandMap> _getObjCore()
        {
            return GrandMapResCore.instance;
        }

        protected override _ATALObjResObj<SOGrandMap> _createResObj()
        {
            return new GrandMapResObj(this);
        }

        /// <summary>
        /// Hands out the held obj itself instead of building a clone, which is why _releaseCloneObj
        /// below has nothing to release.
        /// </summary>
        public override SOGrandMap _cloneObj()
        {
            return obj;
        }

        public override void _releaseCloneObj(SOGrandMap _obj)
        {
        }

        protected override void _onInitObj(SOGrandMap _obj)
        {
        
        }

        protected override void _onDiscard()
        { 

        }
    }

    public class GrandMapResObj : _ATALObjResObj<SOGrandMap>
    {
        //constructor
        protected internal GrandMapResObj(_ATALLoadedObjInfo<SOGrandMap> _loadedInfo) : base(_loadedInfo)
        {

        }

        //function
        public override _ATALObjResObj<SOGrandMap> cloneResObj()
        {
            // The clone is built on the same loaded info, so every clone refers to one loaded
            // asset.
            return new GrandMapResObj(loadedInfo);
        }
    }

}

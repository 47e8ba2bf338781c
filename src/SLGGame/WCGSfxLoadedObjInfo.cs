/*
 * Describes how one sound-effect GameObject, picked by a main and sub id, is found and handled by
 * the shared loader: the overrides supply the resource module, the object core, the asset path,
 * the object name and WCGSfxResObj as its wrapper.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GarvaFen;

namespace SLGGame
{
    public class WCGSfxLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
    {
        public WCGSfxLoadedObjInfo(WCGGSfxIndex _indexInfo) : base(_indexInfo)
        {
        }

        public WCGSfxLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId)
        {
        }

        protected override _ATALObjResObj<GameObject> _createResObj()
        {
            return new WCGSfxResObj(this);
        }

        protected override GarvaFen.ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }

        protected override string _getAssetPath(int _mainId, int _subId)
        {
            // The sub id is ignored here, so all sub ids under one main id share one asset and
            // differ only by object name.
            return WCGGSfxIndex.getAssetPath(_mainId);
        }

        protected override string _getObjName(int _mainId, int _subId)
        {
            return WCGGSfxIndex.getObjName(_mainId, _subId);
        }

        protected override _ATALObjCore<GameObject> _getObjCore()
        {
            return WCGGSfxResCore.instance;
        }

        protected override void _onDiscard()
        {   
        }

        protected override void _onInitObj(GameObject _obj)
        {
        }

        public override GameObject _cloneObj()
        {
            // Hands out the loaded object itself, not a copy, so every caller shares one
            // GameObject and the release hook below has nothing to free.
            return obj;
        }

        public override void _releaseCloneObj(GameObject _obj)
        {
        }
    }

    public class WCGSfxResObj : _ATALObjResObj<GameObject>
    {
        public WCGSfxResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo) : base(_loadedInfo)
        {
        }

        public override _ATALObjResObj<GameObject> cloneResObj()
        {
            return new WCGSfxResObj(loadedInfo);
        }

        public bool Inited { get { return _m_bInit; } }
    }
}//end of namespace

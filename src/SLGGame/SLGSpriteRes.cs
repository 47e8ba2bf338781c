/*
 * Loads Sprites. WCGGSpriteResCore is a singleton that registers with SLGGameResModule when
 * constructed and creates a WCGGSpriteLoadedObjInfo for each requested main/sub id pair. That info
 * takes its asset path from the main id and its object name from both ids through WCGGSpriteIndex,
 * then wraps itself in a WCGGSpriteResObj.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGGSpriteResCore : _ATALObjCore<Sprite>, SLGResCoreInterface
    {
        /// <summary>
        /// Built on first use of the type, so the constructor calls SLGGameResModule.instance at
        /// that point.
        /// </summary>
        private static WCGGSpriteResCore _g_instance = new WCGGSpriteResCore();

        public WCGGSpriteResCore()
        {
            SLGGameResModule.instance.AddResCore(this);
        }

        public static WCGGSpriteResCore instance
        {
            get
            {
                if (null == _g_instance)
                    _g_instance = new WCGGSpriteResCore();
                return _g_instance;
            }
        }

        public void discard()
        {
            // Empties the inherited _m_dLoadedObjInfoDic without removing the core from the
            // module.
            _m_dLoadedObjInfoDic.Clear();
        }
        protected override _ATALLoadedObjInfo<Sprite> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGGSpriteLoadedObjInfo(_mainId, _subId);
        }
    }

    public class WCGGSpriteLoadedObjInfo : _ATALLoadedObjInfo<Sprite>
    {
        protected internal WCGGSpriteLoadedObjInfo(WCGGSpriteIndex _indexInfo) : base(_indexInfo) { }

        protected internal WCGGSpriteLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

        protected override string _getAssetPath(int _mainId, int _subId)
        {
            // There is one asset path per main id. For example, (4, 0) and (4, 3) share a path,
            // and only getObjName receives _subId.
            return WCGGSpriteIndex.getAssetPath(_mainId);
        }
        protected override string _getObjName(int _mainId, int _subId)
        {
            return WCGGSpriteIndex.getObjName(_mainId, _subId);
        }
        protected override ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }
        protected override _ATALObjCore<Sprite> _getObjCore()
        {
            return WCGGSpriteResCore.instance;
        }
        protected override _ATALObjResObj<Sprite> _createResObj()
        {
            return new WCGGSpriteResObj(this);
        }

        public override Sprite _cloneObj()
        {
            // The same Sprite is handed to every caller of this info, and _releaseCloneObj frees
            // nothing.
            return this.obj;
        }
        public override void _releaseCloneObj(Sprite _obj) { }
        protected override void _onInitObj(Sprite _obj) { }
        protected override void _onDiscard() { }
    }

    public class WCGGSpriteResObj : _ATALObjResObj<Sprite>
    {
        protected internal WCGGSpriteResObj(_ATALLoadedObjInfo<Sprite> _loadedInfo) : base(_loadedInfo) { }

        public override _ATALObjResObj<Sprite> cloneResObj()
        {
            return new WCGGSpriteResObj(this.loadedInfo);
        }
    }

}

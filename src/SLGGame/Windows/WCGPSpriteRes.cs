/*
 * Maps platform sprite ids to asset paths and object names and plugs them into the generic
 * object-loading core. WCGPSpriteIndex builds the names. WCGPSpriteLoadedObjInfo uses them to load
 * through the platform resource core. WCGPSpriteResCore is the singleton that creates the
 * loaded-info object for a given id pair.
 */
using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// 平台资源中的图片索引
/// </summary>
[Serializable]
public class WCGPSpriteIndex : WCGBasicResIndexInfo
{
    public WCGPSpriteIndex()
    {
    }

    public override string assetPath
    {
        get { return getAssetPath(mainId); }
    }

    public override string objName
    {
        get { return getObjName(mainId, subId); }
    }

    public static string getAssetPath(int _mainId)
    {
        // Uses one asset per main id, so main id 5 gives sprites/pspt_5.unity3d.
        return "sprites/pspt_" + _mainId + ".unity3d";
    }

    public static string getObjName(int _mainId, int _subId)
    {
        // The object name joins both ids, so (5, 3) gives pspt_5_3.
        return "pspt_" + _mainId + "_" + _subId;
    }
}

namespace SLGGame
{
    /// <summary>
    /// 平台资源中的Sprite加载核心
    /// </summary>
    public class WCGPSpriteResCore : _ATALObjCore<Sprite>
    {
        private static WCGPSpriteResCore _g_instance = new WCGPSpriteResCore();

        public static WCGPSpriteResCore instance
        {
            get
            {
                // Recreates the instance if the static field has been cleared.
                if (null == _g_instance)
                    _g_instance = new WCGPSpriteResCore();
                return _g_instance;
            }
        }

        protected override _ATALLoadedObjInfo<Sprite> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGPSpriteLoadedObjInfo(_mainId, _subId);
        }
    }

    public class WCGPSpriteLoadedObjInfo : _ATALLoadedObjInfo<Sprite>
    {
        /// <summary>
        /// WCGPSpriteResCore._createLoadedObjInfo creates these objects.
        /// </summary>
        protected internal WCGPSpriteLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

        protected override string _getAssetPath(int _mainId, int _subId)
        {
            return WCGPSpriteIndex.getAssetPath(_mainId);
        }
        protected override string _getObjName(int _mainId, int _subId)
        {
            return WCGPSpriteIndex.getObjName(_mainId, _subId);
        }
        /// <summary>
        /// Assets are fetched through the platform resource core.
        /// </summary>
        protected override ALResourceCore _getALResourceCore()
        {
            return WCGPlatResCore.instance;
        }
        protected override _ATALObjCore<Sprite> _getObjCore()
        {
            return WCGPSpriteResCore.instance;
        }
        protected override _ATALObjResObj<Sprite> _createResObj()
        {
            return new WCGPSpriteResObj(this);
        }

        // The loaded sprite is shared by every user.
        public override Sprite _cloneObj() { return this.obj; }
        /// <summary>
        /// Releases nothing, because _cloneObj hands out the loaded sprite itself.
        /// </summary>
        public override void _releaseCloneObj(Sprite _obj) { }
        protected override void _onInitObj(Sprite _obj) { }
        protected override void _onDiscard() { }
    }

    public class WCGPSpriteResObj : _ATALObjResObj<Sprite>
    {
        protected internal WCGPSpriteResObj(_ATALLoadedObjInfo<Sprite> _loadedInfo) : base(_loadedInfo) { }

        /// <summary>
        /// A clone is a new handle that shares this handle's loaded info.
        /// </summary>
        public override _ATALObjResObj<Sprite> cloneResObj()
        {
            return new WCGPSpriteResObj(this.loadedInfo);
        }
    }
}

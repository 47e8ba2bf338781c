/*
 * Loads Textures through WCGGTextureResCore, a singleton that registers with SLGGameResModule on
 * construction and creates a WCGGTextureLoadedObjInfo for each main/sub id pair. The info resolves
 * its path and name through WCGGTextureIndex and wraps itself in a WCGGTextureResObj. The loaded
 * Texture is shared, not copied.
 */
using GarvaFen;
using UnityEngine;

public class WCGGTextureResCore : _ATALObjCore<Texture>, SLGGame.SLGResCoreInterface
{
    /// <summary>
    /// Created when the type is first used, which also runs the registration in the constructor.
    /// </summary>
    private static WCGGTextureResCore _g_instance = new WCGGTextureResCore();

    public WCGGTextureResCore()
    {
        SLGGame.SLGGameResModule.instance.AddResCore(this);
    }

    public static WCGGTextureResCore instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGTextureResCore();
            return _g_instance;
        }
    }

    public void discard()
    {
        // Empties the inherited _m_dLoadedObjInfoDic and does not remove the core from the module.
        _m_dLoadedObjInfoDic.Clear();
    }
    protected override _ATALLoadedObjInfo<Texture> _createLoadedObjInfo(int _mainId, int _subId)
    {
        return new WCGGTextureLoadedObjInfo(_mainId, _subId);
    }
}

public class WCGGTextureLoadedObjInfo : _ATALLoadedObjInfo<Texture>
{
    protected internal WCGGTextureLoadedObjInfo(WCGGTextureIndex _indexInfo) : base(_indexInfo) { }

    protected internal WCGGTextureLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

    protected override string _getAssetPath(int _mainId, int _subId)
    {
        // The path depends only on _mainId; _subId reaches getObjName alone.
        return WCGGTextureIndex.getAssetPath(_mainId);
    }
    protected override string _getObjName(int _mainId, int _subId)
    {
        return WCGGTextureIndex.getObjName(_mainId, _subId);
    }
    protected override ALResourceCore _getALResourceCore()
    {
        return SLGGame.SLGGameResModule.instance;
    }
    protected override _ATALObjCore<Texture> _getObjCore()
    {
        return WCGGTextureResCore.instance;
    }
    protected override _ATALObjResObj<Texture> _createResObj()
    {
        return new WCGGTextureResObj(this);
    }

    public override Texture _cloneObj()
    {
        // Every caller of this info receives the same Texture, so _releaseCloneObj has nothing to
        // free.
        return this.obj;
    }
    public override void _releaseCloneObj(Texture _obj) { }
    protected override void _onInitObj(Texture _obj) { }
    protected override void _onDiscard() { }
}

public class WCGGTextureResObj : _ATALObjResObj<Texture>
{
    protected internal WCGGTextureResObj(_ATALLoadedObjInfo<Texture> _loadedInfo) : base(_loadedInfo) { }

    public override _ATALObjResObj<Texture> cloneResObj()
    {
        // Clones share the loadedInfo of the original.
        return new WCGGTextureResObj(this.loadedInfo);
    }
}

/*
 * Loads game model GameObjects through a singleton core that adds itself to SLGGameResModule when
 * constructed. The core builds a private WCGGModelLoadedObjInfo for each main/sub id pair. That
 * info resolves its path and name through WCGSOModel, reports SLGGameResModule and this core's
 * instance, and wraps itself in a private WCGGModelResObj. These nested types are separate from
 * the same-named ones inside SLGActorUIResCore.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 游戏模型资源核心
    /// </summary>
    public class WCGGModelResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        /// <summary>
        /// Initialised when the type is first touched. Its constructor then reaches
        /// SLGGameResModule.instance, so that module must already be usable.
        /// </summary>
        private static WCGGModelResCore _g_instance = new WCGGModelResCore();
        public WCGGModelResCore()
        {
            SLGGameResModule.instance.AddResCore(this);
        }
        
        /// <summary>
        /// 获取对象
        /// </summary>
        public static WCGGModelResCore instance
        {
            get
            {
                // If the field is null, a new core is created, and it registers itself as well.
                if (null == _g_instance)
                    _g_instance = new WCGGModelResCore();
                return _g_instance;
            }
        }

        public void discard()
        {
            // Clears only the inherited dictionary and leaves the registration with the module
            // untouched.
            _m_dLoadedObjInfoDic.Clear();
        }

        /// <summary>
        /// 创建加载的obj实例
        /// </summary>
        /// <param name="_mainId"></param>
        /// <param name="_subId"></param>
        /// <returns></returns>
        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGGModelLoadedObjInfo(_mainId, _subId);
        }

        private class WCGGModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
        {
            protected internal WCGGModelLoadedObjInfo(SLGModelIndex _indexInfo) : base(_indexInfo) { }
            protected internal WCGGModelLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

            protected override string _getAssetPath(int _mainId, int _subId)
            {
                // The path comes from _mainId alone, while GetObjName also uses _subId.
                return WCGSOModel.GetAssetPath(_mainId);
            }
            protected override string _getObjName(int _mainId, int _subId)
            {
                return WCGSOModel.GetObjName(_mainId, _subId);
            }
            protected override ALResourceCore _getALResourceCore()
            {
                return SLGGameResModule.instance;
            }
            protected override _ATALObjCore<GameObject> _getObjCore()
            {
                return WCGGModelResCore.instance;
            }
            protected override _ATALObjResObj<GameObject> _createResObj()
            {
                return new WCGGModelResObj(this);
            }
            public override GameObject _cloneObj()
            {
                // Hands out the loaded GameObject itself, not an instance of it, so the empty
                // _releaseCloneObj has nothing to destroy.
                return this.obj;
            }
            public override void _releaseCloneObj(GameObject _obj) { }
            protected override void _onInitObj(GameObject _obj) { }
            protected override void _onDiscard() { }

        }

        private class WCGGModelResObj : _ATALObjResObj<GameObject>
        {
            protected internal WCGGModelResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo) : base(_loadedInfo) { }

            public override _ATALObjResObj<GameObject> cloneResObj()
            {
                return new WCGGModelResObj(this.loadedInfo);
            }
        }
    }
}

/*
 * Loads GameObjects for actor UI through a singleton core that registers itself with
 * SLGGameResModule when it is constructed. The core creates a WCGGModelLoadedObjInfo for each
 * main/sub id pair. That info takes its path and name from SLGSOActorUI, reports SLGGameResModule
 * as its resource core and this singleton as its owner, and wraps itself in a WCGGModelResObj. The
 * loaded GameObject is handed out as is, not copied.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 角色UI资源核心
    /// </summary>
    public class SLGActorUIResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        /// <summary>
        /// Created when the type is first used. The constructor's call to SLGGameResModule.instance
        /// therefore runs at that moment, so the module must be reachable then.
        /// </summary>
        private static SLGActorUIResCore _g_instance = new SLGActorUIResCore();
        /// <summary>
        /// Every instance built here is added to the module, not only the singleton.
        /// </summary>
        public SLGActorUIResCore()
        {
            SLGGameResModule.instance.AddResCore(this);
        }

        public static SLGActorUIResCore instance
        {
            get
            {
                // Creates a new core if the field is null, and that new core registers itself as
                // well.
                if (null == _g_instance)
                    _g_instance = new SLGActorUIResCore();
                return _g_instance;
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void discard()
        {
            // Empties the inherited _m_dLoadedObjInfoDic but does not remove the core from the
            // module.
            _m_dLoadedObjInfoDic.Clear();
        }

        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGGModelLoadedObjInfo(_mainId, _subId);
        }

        /// <summary>
        /// WCG模型加载信息
        /// </summary>
        private class WCGGModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
        {
            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="_indexInfo"></param>
            protected internal WCGGModelLoadedObjInfo(SLGModelIndex _indexInfo) : base(_indexInfo) { }
            protected internal WCGGModelLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId) { }

            /// <summary>
            /// 具体的资源路径
            /// </summary>
            /// <param name="_mainId"></param>
            /// <param name="_subId"></param>
            /// <returns></returns>
            protected override string _getAssetPath(int _mainId, int _subId)
            {
                // The path depends only on _mainId, so ids (5, 0) and (5, 1) resolve to the same
                // asset path. Only GetObjName receives _subId.
                return SLGSOActorUI.GetAssetPath(_mainId);
            }
            /// <summary>
            /// 资源名字
            /// </summary>
            /// <param name="_mainId"></param>
            /// <param name="_subId"></param>
            /// <returns></returns>
            protected override string _getObjName(int _mainId, int _subId)
            {
                return SLGSOActorUI.GetObjName(_mainId, _subId);
            }
            /// <summary>
            /// 资源核心
            /// </summary>
            /// <returns></returns>
            protected override ALResourceCore _getALResourceCore()
            {
                return SLGGameResModule.instance;
            }
            protected override _ATALObjCore<GameObject> _getObjCore()
            {
                return SLGActorUIResCore.instance;
            }
            /// <summary>
            /// 资源对象
            /// </summary>
            /// <returns></returns>
            protected override _ATALObjResObj<GameObject> _createResObj()
            {
                return new WCGGModelResObj(this);
            }
            /// <summary>
            /// 克隆
            /// </summary>
            /// <returns></returns>
            public override GameObject _cloneObj()
            {
                // Returns the loaded object itself, so every caller of this info shares one
                // GameObject. The empty _releaseCloneObj has no copy to destroy.
                return this.obj;
            }
            /// <summary>
            /// 释放克隆对象
            /// </summary>
            /// <param name="_obj"></param>
            public override void _releaseCloneObj(GameObject _obj) { }
            /// <summary>
            /// 初始化对象
            /// </summary>
            /// <param name="_obj"></param>
            protected override void _onInitObj(GameObject _obj) { }
            protected override void _onDiscard() { }

        }

        private class WCGGModelResObj : _ATALObjResObj<GameObject>
        {
            protected internal WCGGModelResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo) : base(_loadedInfo) { }

            public override _ATALObjResObj<GameObject> cloneResObj()
            {
                // The new result object shares this one's loadedInfo instead of building a new
                // loaded info.
                return new WCGGModelResObj(this.loadedInfo);
            }
        }
    }
}

/*
 * Loads model GameObjects by main and sub id through the GarvaFen object core, which registers
 * with SLGGameResModule when constructed. Each loaded-info entry resolves its bundle path and
 * object name through SLGSOModel, and the path depends only on the main id. The entry hands out
 * the loaded GameObject itself, not a copy, so every SLGModelResObj over one entry shares the same
 * instance. discard empties the core's loaded-info dictionary.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class SLGModelResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        public class SLGModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
        {
            protected internal SLGModelLoadedObjInfo(SLGModelIndex _indexInfo)
                : base(_indexInfo)
            {

            }

            protected internal SLGModelLoadedObjInfo(int _mainId, int _subId) :
                base(_mainId, _subId)
            {

            }

            /// <summary>
            /// Only the main id chooses the bundle; the sub id affects only the object name below.
            /// </summary>
            protected override string _getAssetPath(int _mainId, int _subId)
            {
                return SLGSOModel.GetAssetPath(_mainId);
            }
            protected override string _getObjName(int _mainId, int _subId)
            {
                return SLGSOModel.GetObjName(_mainId, _subId);
            }

            protected override ALResourceCore _getALResourceCore()
            {
                return SLGGameResModule.instance;
            }

            protected override _ATALObjCore<GameObject> _getObjCore()
            {
                return SLGModelResCore.instance;
            }

            protected override _ATALObjResObj<GameObject> _createResObj()
            {
                return new SLGModelResObj(this);
            }

            /// <summary>
            /// Hands back the loaded object itself, so callers share one instance and changes made
            /// by one are seen by all.
            /// </summary>
            public override GameObject _cloneObj()
            {
                return obj;
            }

            /// <summary>
            /// Nothing to free, because _cloneObj never makes a copy.
            /// </summary>
            public override void _releaseCloneObj(GameObject _obj)
            {
            }

            protected override void _onInitObj(GameObject _obj)
            {

            }

            protected override void _onDiscard()
            {
                
            }
        }

        public class SLGModelResObj : _ATALObjResObj<GameObject>
        {
            protected internal SLGModelResObj(SLGModelLoadedObjInfo _loadedInfo) :
                base(_loadedInfo)
            {

            }

            /// <summary>
            /// The new wrapper points at the same loaded info, and so at the same shared
            /// GameObject.
            /// </summary>
            public override _ATALObjResObj<GameObject> cloneResObj()
            {
                return new SLGModelResObj(loadedInfo as SLGModelLoadedObjInfo);
            }

            /// <summary>
            /// Exposes the base class's _m_bInit flag as read-only.
            /// </summary>
            public bool Inited
            {
                get
                {
                    return _m_bInit;
                }
            }
        }

        static SLGModelResCore _g_instance = new SLGModelResCore();
        public static SLGModelResCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    // Replaces a nulled instance; the constructor registers the new one with
                    // SLGGameResModule.
                    _g_instance = new SLGModelResCore();
                }
                return _g_instance;
            }
        }

        /// <summary>
        /// Clears the loaded-info dictionary; it does not itself discard each entry.
        /// </summary>
        public void discard()
        {
            _m_dLoadedObjInfoDic.Clear();
        }

        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new SLGModelLoadedObjInfo(_mainId, _subId);
        }

        public SLGModelResCore()
        {
            // Registers on every construction, including the one made by the static field
            // initializer.
            SLGGameResModule.instance.AddResCore(this);
        }
    }
}

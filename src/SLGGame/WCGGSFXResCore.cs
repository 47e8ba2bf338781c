/*
 * Singleton object core for effect GameObjects, registered with SLGGameResModule when constructed,
 * that creates a WCGSfxLoadedObjInfo for each main and sub id pair.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGGSfxResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        static WCGGSfxResCore _g_instance = new WCGGSfxResCore();
        public static WCGGSfxResCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new WCGGSfxResCore();
                }
                return _g_instance;
            }
        }

        public void discard()
        {
            // Clears the loaded-info dictionary so later requests create new entries.
            _m_dLoadedObjInfoDic.Clear();
        }

        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGSfxLoadedObjInfo(_mainId, _subId);
        }

        public WCGGSfxResCore()
        {
            // Runs on every construction, including when the getter replaces a nulled instance.
            SLGGameResModule.instance.AddResCore(this);
        }
    }
}

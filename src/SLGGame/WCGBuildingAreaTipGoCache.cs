/*
 * Pools WCGBuildingAreaView objects directly, with no window wrapper, passing 10 and 2000 as the
 * base's bounds. Clones go on the GAME_TROOP_UI layer, are deactivated on reset and are released
 * through ALCommon.releaseGameObj on discard.
 */
using UnityEngine;
using GarvaFen;
using SLGGame;

namespace SLGGame
{
	public class WCGBuildingAreaTipGoCache: _AALCacheController<WCGBuildingAreaView, WCGBuildingAreaView>, SLGResCacheInterface
	{
		public WCGBuildingAreaTipGoCache():base(10, 2000)
        {
            SLGGameResModule.instance.AddResCache(this);
        }

		protected override WCGBuildingAreaView _createItem(WCGBuildingAreaView _template)
		{
			// No parent is given, so the clone starts at the scene root with the template's own
			// transform values.
			var _instance = UnityEngine.Object.Instantiate(_template);

			if (null == _instance)
			{
				return null;
			}

            {
                var _result = _instance;
                _result.setLayer((int)EALUIWndLayer.GAME_TROOP_UI);
                return _result;
            }
		}

		protected override string _warningTxt { get{ return "WCGBuildingAreaTipGoCache"; } }

		protected override void _discardItem(WCGBuildingAreaView _item)
		{
			ALCommon.releaseGameObj(_item);
		}

		protected override void _onInit(WCGBuildingAreaView _template)
		{

		}

		protected override void _resetItem(WCGBuildingAreaView _item)
		{
            _item.gameObject.SetActive(false);
		}

        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}

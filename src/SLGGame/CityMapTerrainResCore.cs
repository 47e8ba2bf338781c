/*
 * Singleton registry of loaded city map terrain SoMap objects; it registers with SLGGameResModule
 * on construction, makes a CityTerrainLoadedObjInfo for each main and sub id pair the base core
 * asks for, and discard empties the loaded-info dictionary.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using GarvaFen;

namespace SLGGame {
	public class CityMapTerrainResCore : _ATALObjCore<SoMap>, SLGResCoreInterface {

		private static CityMapTerrainResCore _g_instance = new CityMapTerrainResCore();
		
		public CityMapTerrainResCore() {
			SLGGameResModule.instance.AddResCore (this);
		}

		public static CityMapTerrainResCore instance
		{
			get
			{
				if(_g_instance == null)
				{
					_g_instance = new CityMapTerrainResCore();
				}
				
				return _g_instance;
			}
		}

		public void discard()
		{
			_m_dLoadedObjInfoDic.Clear ();
		}


		
		protected override _ATALLoadedObjInfo<SoMap> _createLoadedObjInfo(int _mainId, int _subId) {
			return new CityTerrainLoadedObjInfo (_mainId, _subId);
		}
	}
}

/*
 * Singleton factory for audio loaded-object infos. It creates one AudioLoadedObjInfo per requested
 * id pair and registers itself with SLGGameResModule when constructed.
 */
using UnityEngine;
using System.Collections.Generic;//because of using generic Dictory in code
using GarvaFen;

namespace SLGGame
{
	public class AudioResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
	{
		#region singleton部分
		
		/// <summary>
		/// The field initializer builds the instance at type setup, so registration happens then.
		/// </summary>
		static private AudioResCore _g_instance	= new AudioResCore();
		
		static public AudioResCore instance
		{
			get
			{
				if( _g_instance == null )
				{
					_g_instance	= new AudioResCore();
				}
				return _g_instance;
			}
		}

		public AudioResCore () {
            SLGGameResModule.instance.AddResCore(this);
		}
		#endregion
		public void discard()
		{
            // Empties the inherited cache of loaded-object infos.
            _m_dLoadedObjInfoDic.Clear();
		}

		protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo( int _mainId , int _subId )
		{
			return new AudioLoadedObjInfo( _mainId , _subId );
		}

	}

}
